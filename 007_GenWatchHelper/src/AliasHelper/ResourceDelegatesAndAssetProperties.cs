/*
 * Declares handler types for resource events and two records of asset state. The added, deleted
 * and updated handlers receive the resource and a Windows principal string. The pending state
 * handler gets only the resource. The request list handler gets a resource type and a Hashtable
 * passed by ref, so it may fill the caller's table or replace it.
 */
using System.Collections;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Net.Sockets;
using GenLicense;

using System.Management.Instrumentation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
namespace GenWatchHelper.AliasHelper
{
    public delegate void OnAddedEvent(AliasHelper.ResourceBase resource, string windowsPrincipal);
    public delegate void OnDeletedEvent(AliasHelper.ResourceBase resource, string windowsPrincipal);
    public delegate void OnUpdatedEvent(AliasHelper.ResourceBase resource, string windowsPrincipal);
    public delegate void OnPendingStateChangedEvent(AliasHelper.ResourceBase resource);
    public delegate void OnRequestListEvent(AliasHelper.ResourceBase.ResourceTypes type, ref Hashtable ht);

    public struct GpsInformationProperties
    {
        public bool UpdateRequired;
        public bool CoordsReceived;
        public double InformationTimestamp;
        public double Longitude;
        public double Latitude;
        public double Altitude;
        public double Radius;
        public double Speed;
        public double Direction;
        public ModuleSettingsHelper.Setting GPSInfoSettings;
    }

    public struct GenIIBAssetProperties
    {
        public bool UpdateRequired;
        public bool InformationReceived;
        public ModuleSettingsHelper.Setting IIBInfoSettings;
    }
}
