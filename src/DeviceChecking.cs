/*
 * Judges from SystemInfo whether the device's graphics are strong enough, and can also compute a
 * rough numeric grade from memory, texture support, core count and OS API level. Both rely on
 * small parsers that pull numbers out of device strings: the last digit run of the graphics device
 * name, or up to two characters after an API- marker.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeviceChecking : MonoBehaviour {
	
	void Awake () {
	}

	
	/// <summary>
	/// Desktop and console devices pass outright; otherwise the vendor string is matched
	/// case-sensitively against a fixed list, each vendor with its own threshold for the model
	/// number, and an unmatched vendor fails. For example, a last digit run of 544 clears a
	/// threshold of 540.
	/// </summary>
	public static bool GPUCapability(){
		bool gpuCapable = false;
		int gpuGrade = GetNumberFromString(SystemInfo.graphicsDeviceName);
		if(SystemInfo.deviceType == DeviceType.Desktop || SystemInfo.deviceType == DeviceType.Console){
			return true;
		}
		if(SystemInfo.graphicsDeviceVendor.IndexOf("Imagination") >=0){
			gpuCapable = (gpuGrade > 540);
		}else if(SystemInfo.graphicsDeviceVendor.IndexOf("Qualcom") >=0){
						gpuCapable = (gpuGrade > 205);
		}else if(SystemInfo.graphicsDeviceVendor.IndexOf("ARM") >=0){
			gpuCapable = (gpuGrade > 300);
		}else if(SystemInfo.graphicsDeviceVendor.IndexOf("Broadcom") >=0){
			gpuCapable = (gpuGrade > 2763);
		}else if(SystemInfo.graphicsDeviceVendor.IndexOf("NVIDIA") >=0){
			return true;
		}else{
			gpuCapable = false;
		}
		return gpuCapable;
	}

	/// <summary>
	/// Example: 2048 MB, full NPOT support, 4 cores and API 19 give 10 + 0 + 2 + 5 = 17. Memory of
	/// exactly 400, 550 or 1024 MB falls in no range and adds nothing.
	/// </summary>
	int GetGrade(){
		int devicePerf = 0;
		if(SystemInfo.systemMemorySize > 1024){
			devicePerf = 10;
		}
		if(SystemInfo.systemMemorySize <400){
			devicePerf = -10;
		}
		if(SystemInfo.systemMemorySize >400 && SystemInfo.systemMemorySize <550 ){
			devicePerf = 2;
		}
		if(SystemInfo.systemMemorySize >550 && SystemInfo.systemMemorySize <1024 ){
			devicePerf = 4;
		}	
		if(SystemInfo.npotSupport != NPOTSupport.Full){
			devicePerf++;
		}
		devicePerf += (SystemInfo.processorCount - 2);
		int apiLevel = getAPIFromString(SystemInfo.operatingSystem);
		if(apiLevel < 10){
			devicePerf -= 2;
		}
		if(apiLevel > 15){
			devicePerf += apiLevel - 14;
		}
		return devicePerf;
		
	}
	
	/// <summary>
	/// A string ending in API-9 yields 9; a missing marker or unparsable text gives -1.
	/// </summary>
	int getAPIFromString(string operatingSystem){

		int apiStartIndex = operatingSystem.IndexOf("API-");
		if(apiStartIndex == -1){
			return -1;
		}
		int apiLength = Mathf.Min(2, operatingSystem.Length - (apiStartIndex +4));
		string apiString = operatingSystem.Substring(apiStartIndex +4, apiLength);
		int apiLevel = 0;
		bool res = int.TryParse(apiString, out apiLevel);
		if(res){
			return apiLevel;
		}
		return -1;
	}
	
	/// <summary>
	/// Runs 2 and 540 give 540; no digits gives 0, and so does a last run too large for an int,
	/// since TryParse writes 0 on failure.
	/// </summary>
	static int GetNumberFromString(string stringToParse){
		int lastNumber=0;
        List<string> numbers = new List<string>();
		int numberIndex = 0;
        bool found = false;
        for (int i=0; i < stringToParse.Length; i++)
        {
            if (char.IsDigit(stringToParse[i]))
            {
                if (found)
                    numbers[numberIndex] += stringToParse[i];
                else
                {
                    numbers.Add(stringToParse[i].ToString());
                    found = true;
                }
            }
            else
            {
                if (found)
                {
                    numberIndex++;
                    found = false;
                }
            }
        }
		for(int i=0; i<numbers.Count;i++){
			int.TryParse(numbers[i], out lastNumber);
		}
        return lastNumber;
	}
}
