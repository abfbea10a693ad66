/*
 * Carries the answer to a lock request: the outcome, the item's name and id, and, when a lock
 * exists, its holder's user, location and expiry. It flattens to and from a NameValueCollection
 * with the same GetFields, SetFields and CreateFromFields pattern as the request object.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;

namespace GenWatchHelper.Multiuser
{
    public class LockChangeResultsObject
    {
        #region enumnerators

        /// <summary>
        /// Values travel as integers NotFound 0, LockedByYou 1, LockedByAnother 2, Unlocked 3, so
        /// member order is part of the field format.
        /// </summary>
        public enum ResultTypes
        {
            NotFound,
            LockedByYou,
            LockedByAnother,
            Unlocked,
        }

        #endregion

        #region class fields

        public ResultTypes ResultType;
        public string Name;
        public string Id;
        public string User;
        public string Location;
        public DateTime ExpirationDT;

        #endregion

        #region constructors

        public LockChangeResultsObject(ResultTypes resultType, string name, string id, string user, string location, DateTime expirationDT)
        {
            ResultType = resultType;
            Name = name;
            Id = id;
            User = user;
            Location = location;
            ExpirationDT = expirationDT;
        }

        /// <summary>
        /// Used for results with no holder, such as NotFound and Unlocked: User and Location become
        /// empty strings and ExpirationDT is DateTime.MinValue.
        /// </summary>
        public LockChangeResultsObject(ResultTypes resultType, string name, string id)
        {
            ResultType = resultType;
            Name = name;
            Id = id;
            User = String.Empty;
            Location = String.Empty;
            ExpirationDT = DateTime.MinValue;
        }

        #endregion

        #region methods

        public void GetFields(ref NameValueCollection fields)
        {
            fields.Add("ResultType", ((int)ResultType).ToString());
            fields.Add("Name", Name);
            fields.Add("Id", Id);
            fields.Add("User", User);
            fields.Add("Location", Location);
            // The expiry travels as an OLE Automation date number written with the invariant
            // culture, so a local decimal comma cannot break parsing in SetFields.
            fields.Add("ExpirationDT", ExpirationDT.ToOADate().ToString(CultureInfo.InvariantCulture));
        }

        public void SetFields(NameValueCollection fields)
        {
            ResultType = (ResultTypes)Convert.ToInt32(fields["ResultType"]);
            Name = fields["Name"];
            Id = fields["Id"];
            User = fields["User"];
            Location = fields["Location"];
            // Mirrors GetFields: the number is parsed with the invariant culture and turned back
            // with DateTime.FromOADate.
            ExpirationDT = DateTime.FromOADate(Convert.ToDouble(fields["ExpirationDT"], CultureInfo.InvariantCulture));
        }

        public static LockChangeResultsObject CreateFromFields(NameValueCollection fields)
        {
            var result = new LockChangeResultsObject(ResultTypes.NotFound, "", "");
            result.SetFields(fields);
            return result;
        }

        #endregion
    }
}
