// Stand-in for the native ad bridge, not the ad service: it shows no ads. It keeps which banner
// the scripts asked for, for the host to read, and logs each request.
using System;
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE { Show_Banner_Bottom_Ads, Show_Banner_Top_Ads, Hide_Banner_Ads }

public class ExternalInterfaceHandler
{
	public static readonly ExternalInterfaceHandler Instance = new ExternalInterfaceHandler();

	// The banner that shows; Hide_Banner_Ads when none does.
	public eEXTERNAL_REQ_TYPE _banner = eEXTERNAL_REQ_TYPE.Hide_Banner_Ads;

	/// <summary>
	/// There is no ad service to answer, so the callback is never called.
	/// </summary>
	public void SendRequest(eEXTERNAL_REQ_TYPE type, string data, Action<string> callback = null)
	{
		Debug.Log("ad request: " + type);
		_banner = type;
	}
}
