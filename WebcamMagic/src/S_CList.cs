/*
 * Wraps the camera list so it can be serialized and read back under one key.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Runtime.Serialization;


namespace WebcamMagic
{
	[Serializable()]
	public class S_CList : ISerializable
	{
		private SerializationInfo info;
		private StreamingContext context;

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			this.info = info;
			this.context = context;
			info.AddValue("CameraList",CameraList);
		}

		public ArrayList CameraList = new ArrayList();

		public S_CList(SerializationInfo info, StreamingContext ctxt)
		{
			// The list read back stays on this instance and is not put into CList.CameraList.
			CameraList = (ArrayList)info.GetValue("CameraList",typeof(System.Collections.ArrayList));
		}

		public S_CList() 
		{
			// This refers to the shared static list rather than copying it.
			CameraList = CList.CameraList;
		}
	}
}
