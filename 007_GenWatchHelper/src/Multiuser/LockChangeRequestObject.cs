/*
 * Carries one lock, unlock or check request for a named item and id, with the requesting user,
 * location and duration. It converts to and from a NameValueCollection of string fields. GetFields
 * writes every field under a fixed key and SetFields reads the same keys back. CreateFromFields
 * builds an empty request and fills it through SetFields. LockObjectManager.ProcessLockRequest
 * consumes these requests.
 */
using System;
using System.Collections.Specialized;

namespace GenWatchHelper.Multiuser
{
    public class LockChangeRequestObject
    {
        #region enums

        /// <summary>
        /// Values travel as their integers (Unknown 0, Lock 1, Unlock 2, Check 3), so reordering or
        /// inserting members changes what the reading side decodes.
        /// </summary>
        public enum RequestTypes
        {
            Unknown,
            Lock,
            Unlock,
            Check,
        }

        #endregion

        #region class fields

        public RequestTypes RequestType;
        public string Name;
        public string Id;
        public string User;
        public string Location;
        /// <summary>
        /// Seconds: for a Lock request, LockObject adds this to the current time to get the expiry.
        /// </summary>
        public int Duration;

        #endregion

        #region constructors

        public LockChangeRequestObject (RequestTypes requestType, string name, string id, int duration)
        {
            RequestType = requestType;
            Name = name;
            Id = id;
            Duration = duration;
        }

        public LockChangeRequestObject(RequestTypes requestType, string name, string id, string user, string location, int duration)
        {
            RequestType = requestType;
            Name = name;
            Id = id;
            User = user;
            Location = location;
            Duration = duration;
        }

        /// <summary>
        /// User and Location stay null and Duration 0; CreateFromFields uses this form as an empty
        /// starting point.
        /// </summary>
        public LockChangeRequestObject(RequestTypes requestType, string name, string id)
        {
            RequestType = requestType;
            Name = name;
            Id = id;
        }

        public LockChangeRequestObject(RequestTypes requestType, string name, string id, string user, string location)
        {
            RequestType = requestType;
            Name = name;
            Id = id;
            User = user;
            Location = location;
        }

        #endregion

        #region methods

        /// <summary>
        /// NameValueCollection.Add appends to an existing key instead of replacing it, so the
        /// collection should not already hold these keys, or SetFields will later read comma-joined
        /// values.
        /// </summary>
        public void GetFields(ref NameValueCollection fields)
        {
            fields.Add("RequestType", ((int)RequestType).ToString());
            fields.Add("Name", Name);
            fields.Add("Id", Id);
            fields.Add("User", User);
            fields.Add("Location", Location);
            fields.Add("Duration", Duration.ToString());
        }

        public void SetFields(NameValueCollection fields)
        {
            // Convert.ToInt32 returns 0 for a missing key, so an absent RequestType becomes
            // Unknown and an absent Duration 0; non-numeric text throws FormatException. The enum
            // cast is not range-checked.
            RequestType = (RequestTypes)Convert.ToInt32(fields["RequestType"]);
            Name = fields["Name"];
            Id = fields["Id"];
            User = fields["User"];
            Location = fields["Location"];
            Duration = Convert.ToInt32(fields["Duration"]);
        }

        public static LockChangeRequestObject CreateFromFields(NameValueCollection fields)
        {
            var result = new LockChangeRequestObject(RequestTypes.Unknown, "", "");
            result.SetFields(fields);
            return result;
        }

        #endregion
    }
}
