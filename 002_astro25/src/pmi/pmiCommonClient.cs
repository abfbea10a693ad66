/*
 * Client for the common PMI service that fetches baseline versions and performs logout. Both calls
 * go through the base class's ClientGet or ClientPost with a fixed service name and cast the reply
 * with `as`.
 */
using System.Net;
using pmi.xsd;
using astro25.ralromex.com;
using baseline = astro25.ralromex.com.v0200.baseline;

namespace pmi
{
	public class pmiCommonClient : pmiObjectClient
	{
        public pmiCommonClient(ref CookieContainer cc) : base(PmiObjectServices.pmiCommon, typeof(baseline), typeof(baseline), typeof(baseline), ref cc) { }

		#region Public API
		/// <summary>versions</summary>
		public baseline getBaselineVersions(out string requestXml, out string responseXml, string un, string pw)
		{
            try
            {
                string service = "versions";
                // A reply of another type becomes null through `as` rather than throwing.
                return ClientGet(typeof(baseline), service, out requestXml, out responseXml, un, pw) as baseline;
            }
            finally { pw = string.Empty; }
		}
		/// <summary>logout</summary>
		public success1 logout(out string requestXml, out string responseXml, string un, string pw)
		{
            try
            {
                string service = "logout";
                // Posts the string "logout" itself as the body, declared as type string, and
                // expects a success1 reply.
                return ClientPost(typeof(success1), service, typeof(string), service
                    , out requestXml, out responseXml, un, pw) as success1;
            }
            finally { pw = string.Empty; }
		}
		#endregion
	}
}
