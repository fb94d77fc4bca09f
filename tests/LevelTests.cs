/*
 * Builds small scenes by hand and checks the level behaviours that act inside a running level.
 * These are explosions and the blast they spawn, Facebook sharing, the GPU check, the CustomTween
 * wrapper over iTween and the level-select slot. Each test starts with World.Start or
 * EngineHost.Reset and then advances time with frames. Results are read from the scene and from
 * the ProjectReferences, CarController and GA statics.
 */
using Facebook;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// The Explosion and its collider sit on a child of a holder placed at the given position. The
	/// x checks on spawned effects therefore show whether the effect is placed at the parent's
	/// position. The 30 damage set here is what takes the car's life to the 70 checked later.
	/// </summary>
	static Explosion Mine(string name, Vector3 position, int maxHits, Explosion.explosionType type)
	{
		GameObject holder = new GameObject(name + "Holder");
		holder.transform.position = position;
		GameObject trigger = World.Child(holder, name);
		trigger.AddComponent<BoxCollider>();
		Explosion explosion = trigger.AddComponent<Explosion>();
		explosion.maxHits = maxHits;
		explosion.carDamange = 30f;
		explosion.explosion = type;
		return explosion;
	}

	[Fact]
	public void HitsAndThePlayerSetOffExplosionsAtTheParent()
	{
		World.Start();
		Explosion barrel = Mine("Barrel", new Vector3(5f, 0f, 0f), 2, Explosion.explosionType.Explosion_Fire);
		EngineHost.Frame();
		// With maxHits 2, the first hit must leave the collider enabled and the second must
		// disable it.
		barrel.ObjectHit();
		Assert.True(barrel.collider.enabled);
		barrel.ObjectHit();
		Assert.False(barrel.collider.enabled);
		// The first StartExplosion must spawn nothing and the second must spawn the fire effect at
		// the holder's x of 5.
		barrel.StartExplosion();
		Assert.False(GameObject.Find("Explosion_Fire(Clone)"));
		barrel.StartExplosion();
		Assert.Equal(5f, GameObject.Find("Explosion_Fire(Clone)").transform.position.x);

		GameObject truck = new GameObject("Truck");
		Rigidbody body = truck.AddComponent<Rigidbody>();
		truck.AddComponent<CarController>();
		// The Player tag and the collider sent to the trigger belong to the child Cabin, while the
		// Rigidbody is on the parent Truck. The upward push must therefore reach a body higher up
		// the hierarchy.
		GameObject cabin = World.Child(truck, "Cabin");
		cabin.tag = "Player";
		Explosion mine = Mine("Mine", new Vector3(1f, 0f, 0f), 3, Explosion.explosionType.Explosion_Dirt);
		EngineHost.Frame();
		mine.gameObject.SendMessage("OnTriggerEnter", cabin.AddComponent<BoxCollider>());
		Assert.False(mine.collider.enabled);
		Assert.True(body.velocity.y > 0f);
		Assert.Equal(70f, CarController.life);
		Assert.Equal(1f, GameObject.Find("Explosion_Dirt(Clone)").transform.position.x);
		// currentDamage is expected to hold the name of the object that was hit, not the name of
		// the car.
		Assert.Equal("Cabin", CarController.currentDamage);
	}

	[Fact]
	public void ABlastSoundsPushesBodiesInItsRadiusAndGoesAfterTwoSeconds()
	{
		World.Start();
		GameObject blast = new GameObject("Blast");
		// The Fire child starts inactive and must be active after the first frame.
		World.Child(blast, "Fire").SetActive(false);
		// Near has its Rigidbody on a child, at 3 units from the blast; Far is 20 units away and
		// must not move at all.
		Rigidbody near = World.Child(new GameObject("Crate"), "Near").AddComponent<Rigidbody>();
		near.transform.position = new Vector3(3f, 0f, 0f);
		near.gameObject.AddComponent<BoxCollider>();
		Rigidbody far = new GameObject("Far").AddComponent<Rigidbody>();
		far.transform.position = new Vector3(20f, 0f, 0f);
		far.gameObject.AddComponent<BoxCollider>();
		blast.AddComponent<ExplosionBlast>();
		EngineHost.Frame();
		AudioSource fx = ProjectReferences.scriptsHolderRef.GetComponent<AudioSource>();
		Assert.Equal("Explode", fx.clip.name);
		Assert.True(fx.isPlaying);
		Assert.True(GameObject.Find("Fire"));
		Assert.True(near.velocity.x > 0f);
		Assert.Equal(0f, far.velocity.magnitude);
		// After 39 frames the blast still exists and after 42 it is gone, so its two seconds end
		// between those counts.
		World.Frames(38);
		Assert.True(blast);
		World.Frames(3);
		Assert.False(blast);
	}

	[Fact]
	public void ShareRunsInitLoginAndFeedOnceThenPostsDirectly()
	{
		World.Start();
		FbShare share = new GameObject("Share").AddComponent<FbShare>();
		share.ShareOnFacebook();
		// One call must initialise, log in and post in a row: the events list Success before
		// Start, after the Host entry.
		Assert.True(ProjectReferences.fbIsInit);
		Assert.Equal(new[] { "Host:", "ShareFacebook:Success", "ShareFacebook:Start" }, GA.events);
		// A login error set once init and login have been done must not stop a second post, so the
		// Success count reaches 2.
		FB.loginError = "login refused";
		share.ShareOnFacebook();
		Assert.Equal(2, GA.events.FindAll(e => e == "ShareFacebook:Success").Count);

		// With the login error set on a fresh start, the share stops before posting: only Start is
		// logged and the user is not logged in.
		World.Start();
		FB.loginError = "login refused";
		new GameObject("Share").AddComponent<FbShare>().ShareOnFacebook();
		Assert.False(FB.IsLoggedIn);
		Assert.Equal(new[] { "Host:", "ShareFacebook:Start" }, GA.events);
	}

	[Fact]
	public void GpuCapabilityPassesDesktopsAndDecidesByVendorThresholds()
	{
		EngineHost.Reset();
		// The reset engine's default device and the desktop-named GPU both pass, as does a console
		// device.
		Assert.True(DeviceChecking.GPUCapability());
		SystemInfo.graphicsDeviceName = "3D Desktop GPU";
		Assert.True(DeviceChecking.GPUCapability());
		SystemInfo.deviceType = DeviceType.Console;
		Assert.True(DeviceChecking.GPUCapability());
		SystemInfo.deviceType = DeviceType.Handheld;
		// Each row holds vendor, GPU name and the expected answer on a handheld. The True and
		// False rows pair models just above and below a vendor's cutoff, for example SGX 543
		// passes and SGX 540 fails.
		string[,] gpus = {
			{ "Imagination Technologies", "PowerVR SGX 543", "True" }, { "Imagination Technologies", "PowerVR SGX 540", "False" },
			{ "Qualcomm", "Adreno (TM) 320", "True" }, { "Qualcomm", "Adreno (TM) 205", "False" },
			{ "ARM", "Mali-400 MP", "True" }, { "ARM", "Mali-300", "False" },
			{ "Broadcom", "VideoCore IV HW 2764", "True" }, { "Broadcom", "VideoCore IV HW 2763", "False" },
			{ "NVIDIA Corporation", "NVIDIA Tegra 3", "True" }, { "Vivante Corporation", "Vivante GC4000", "False" } };
		for (int i = 0; i < gpus.GetLength(0); i++)
		{
			SystemInfo.graphicsDeviceVendor = gpus[i, 0];
			SystemInfo.graphicsDeviceName = gpus[i, 1];
			Assert.Equal(gpus[i, 2], DeviceChecking.GPUCapability().ToString());
		}
	}

	class Receiver : MonoBehaviour
	{
		public int received = -1;

		void Done(int value)
		{
			received = value;
		}
	}

	[Fact]
	public void TweensReachTheirTargetsAndCallBack()
	{
		World.Start();
		CustomTween tween = ProjectReferences.CustomTweenRef;
		Vector3 given = new Vector3(1f, 2f, 3f);
		string[] kinds = { "MoveTo", "MoveFrom", "ScaleTo", "ScaleFrom", "RotateTo", "RotateFrom", "RotateBy", "Unknown" };
		// The From kinds end where the object began: the origin for position and rotation, and a
		// scale of one. RotateBy starts from the given angles set below and ends at given plus
		// given, which is (2, 4, 6).
		Vector3[] ends = { given, new Vector3(), given, new Vector3(1f, 1f, 1f), given, new Vector3(), given + given, given };
		for (int i = 0; i < kinds.Length; i++)
		{
			Receiver receiver = new GameObject(kinds[i]).AddComponent<Receiver>();
			Transform target = receiver.transform;
			if (kinds[i] == "RotateBy")
				target.eulerAngles = given;
			// CustomTweenType must return false only for the Unknown kind. The arguments 1, 2 and
			// 3 form the given vector, the tween lasts 0.5 time, and Done is called on the target
			// with 7.
			Assert.Equal(kinds[i] != "Unknown", tween.CustomTweenType(kinds[i], target.gameObject, 1f, 2f, 3f, 0.5f, iTween.EaseType.linear, false, "Done", target.gameObject, 7));
			World.Frames(11);
			Vector3 reached = kinds[i].StartsWith("Scale") ? target.localScale : kinds[i].StartsWith("Rotate") ? target.eulerAngles : target.position;
			Assert.Equal(ends[i].ToString(), reached.ToString());
			// Unknown is included here, so the test expects an unknown kind to report false yet
			// still end at the given position and call Done.
			Assert.Equal(7, receiver.received);
		}

		Transform mover = new GameObject("Mover").transform;
		tween.CustomMoveTo(new[] { new Vector3(4f, 0f, 0f) }, mover.gameObject, 0.5f);
		World.Frames(11);
		Assert.Equal("(4.0, 0.0, 0.0)", mover.position.ToString());
		// The two points are passed as a path over one second. Halfway, at 10 frames, the mover
		// must stand on the first point, (4, 5, 0). By 21 frames it must stand on the last.
		tween.CustomMoveTo(new[] { new Vector3(4f, 5f, 0f), new Vector3(0f, 5f, 0f) }, mover.gameObject, 1f);
		World.Frames(10);
		Assert.Equal("(4.0, 5.0, 0.0)", mover.position.ToString());
		World.Frames(11);
		Assert.Equal("(0.0, 5.0, 0.0)", mover.position.ToString());

		TextMesh label = new GameObject("Label").AddComponent<TextMesh>();
		// Blink is not a fade kind, so the call returns false and the alpha stays at 1.
		Assert.False(tween.CustomFadeType("Blink", label.gameObject, 0f, 0.5f));
		World.Frames(11);
		Assert.Equal(1f, label.color.a);
		Assert.True(tween.CustomFadeType("FadeTo", label.gameObject, 0f, 0.5f));
		World.Frames(11);
		Assert.Equal(0f, label.color.a);
		Assert.True(tween.CustomColorTween(Color.magenta, "ColorTo", label.gameObject, 0.5f));
		World.Frames(12);
		Assert.True(label.color == Color.magenta);
	}

	[Fact]
	public void ALevelSlotFindsItsChildrenOnceAndSetsThem()
	{
		World.Start();
		GameObject slot = new GameObject("Slot_3");
		RotatingComponent component = World.Layout<RotatingComponent>(slot, "Slot", "Text_Level_Ammo", "Text_Level_Health", "Text_Level_Time", "Text_Level_Unlocked", "IconHolder");
		component.MakeReferences();
		// The time text's first colour is recorded before it is changed to magenta. The later
		// setTime with magenta gives back this recorded colour, which shows that the second
		// MakeReferences did not read the colour again.
		Color first = component.timeRef.color;
		component.timeRef.color = Color.magenta;
		component.MakeReferences();
		component.setAmo("12");
		component.setHealth("80");
		// A red colour is applied as given, so green becomes 0.
		component.setTime("00:40", new Color(1f, 0f, 0f, 1f));
		Assert.Equal(0f, component.timeRef.color.g);
		component.setTime("00:41", Color.magenta);
		Assert.True(component.timeRef.color == first);
		Assert.Equal("00:41", World.Text("Text_Level_Time"));
		Assert.Equal("12", World.Text("Text_Level_Ammo"));
		Assert.Equal("80", component.healthRef.text);
		// A number as the unlock text gives that level number, and Locked gives 0.
		component.setUnlock("7");
		Assert.Equal(7, component.GetLevelName());
		component.setUnlock("Locked");
		Assert.Equal(0, component.GetLevelName());
		component.DeactivateItems(false);
		Assert.False(component.iconHolderRef.activeSelf);
		// Deactivating the slot's own state must hide its background but leave the slot object
		// itself active.
		component.SetActiveState(false);
		Assert.False(component.bgRef.activeSelf);
		Assert.True(slot.activeSelf);
	}
}
