/*
 * Exposes a conventional-channel signalling parameters record from the astro25.ralromex.com
 * namespace as an editable object whose properties carry display names and descriptions for a
 * property grid. The record itself sits in one private field. Every public property other than
 * AstroObject reads or writes the matching field of that record, so the wrapper keeps no copy of
 * its own values. The parameterless constructor starts with a fresh record, while the other
 * constructor adopts the caller's record, after which edits made through either are seen by both.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace pmi.xsd
{
	[System.Serializable ()]
	public class CommonConvChanSignalingParametersType
	{
		/// <summary>
		/// Guards only the reading and replacing of the record reference below; the field reads and
		/// writes done by the other properties happen after the lock has been released.
		/// </summary>
		private object astroLock = new object();
		/// <summary>
		/// Created at field initialisation, so a wrapper made with the parameterless constructor
		/// can be read and edited at once without setting AstroObject first.
		/// </summary>
		private astro25.ralromex.com.CommonConvChanSignalingParametersType astroObject = new astro25.ralromex.com.CommonConvChanSignalingParametersType();

		/// <summary>
		/// Hidden from the property grid and skipped by XmlSerializer, so only the individual
		/// forwarding properties appear and serialise.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public astro25.ralromex.com.CommonConvChanSignalingParametersType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("Acknowledgement Delay Timer (dsec)")]
		[Description("Acknowledgement Delay Timer (dsec)")]
		public int AckDelayTimer
		{
			// No range check: writing 30 stores 30 in ackDelayTimer, and a negative value is
			// passed through unchanged.
			get {return AstroObject.ackDelayTimer;}
			set {AstroObject.ackDelayTimer =  value;}
		}
		[DisplayName("Emergency Alarm")]
		[Description("Emergency Alarm")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeEmergencyAlarm EmergencyAlarm
		{
			get {return AstroObject.emergencyAlarm;}
			set {AstroObject.emergencyAlarm =  value;}
		}
		[DisplayName("Emergency Recognize")]
		[Description("Emergency Recognize")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeEmergencyRecognize EmergencyRecognize
		{
			get {return AstroObject.emergencyRecognize;}
			set {AstroObject.emergencyRecognize =  value;}
		}
		[DisplayName("End Emergency")]
		[Description("End Emergency")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeEndEmergency EndEmergency
		{
			get {return AstroObject.endEmergency;}
			set {AstroObject.endEmergency =  value;}
		}
		[DisplayName("Inbound Call Alert")]
		[Description("Inbound Call Alert")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeInboundCallAlert InboundCallAlert
		{
			get {return AstroObject.inboundCallAlert;}
			set {AstroObject.inboundCallAlert =  value;}
		}
		[DisplayName("Inbound Emergency")]
		[Description("Inbound Emergency")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeInboundEmergency InboundEmergency
		{
			get {return AstroObject.inboundEmergency;}
			set {AstroObject.inboundEmergency =  value;}
		}
		[DisplayName("Message Update")]
		[Description("Message Update")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeMessageUpdate MessageUpdate
		{
			get {return AstroObject.messageUpdate;}
			set {AstroObject.messageUpdate =  value;}
		}
		[DisplayName("Outbound Call Alert")]
		[Description("Outbound Call Alert")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeOutboundCallAlert OutboundCallAlert
		{
			get {return AstroObject.outboundCallAlert;}
			set {AstroObject.outboundCallAlert =  value;}
		}
		[DisplayName("Radio Check")]
		[Description("Radio Check")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeRadioCheck RadioCheck
		{
			get {return AstroObject.radioCheck;}
			set {AstroObject.radioCheck =  value;}
		}
		[DisplayName("Radio Disable")]
		[Description("Radio Disable")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeRadioEnableDisable RadioEnableDisable
		{
			get {return AstroObject.radioEnableDisable;}
			set {AstroObject.radioEnableDisable =  value;}
		}
		[DisplayName("Remote Monitor")]
		[Description("Remote Monitor")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeRemoteMonitor RemoteMonitor
		{
			get {return AstroObject.remoteMonitor;}
			set {AstroObject.remoteMonitor =  value;}
		}
		[DisplayName("Retry Delay Timer (dsec)")]
		[Description("Retry Delay Timer (dsec)")]
		public int RetryDelayTimer
		{
			get {return AstroObject.retryDelayTimer;}
			set {AstroObject.retryDelayTimer =  value;}
		}
		[DisplayName("Status Request")]
		[Description("Status Request")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeStatusRequest StatusRequest
		{
			get {return AstroObject.statusRequest;}
			set {AstroObject.statusRequest =  value;}
		}
		[DisplayName("Status Update")]
		[Description("Status Update")]
		public astro25.ralromex.com.CommonConvChanSignalingParametersTypeStatusUpdate StatusUpdate
		{
			get {return AstroObject.statusUpdate;}
			set {AstroObject.statusUpdate =  value;}
		}

		public CommonConvChanSignalingParametersType(){}
		public CommonConvChanSignalingParametersType(astro25.ralromex.com.CommonConvChanSignalingParametersType p)
		{
			// Stores the caller's record itself, not a copy, so later writes through this wrapper
			// change p; if p is null every forwarding property will throw NullReferenceException.
			this.AstroObject = p;
		}


	}

}
