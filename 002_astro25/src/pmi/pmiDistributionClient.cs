/*
 * Client for the PMI distribution service. It posts distribution requests, which return a
 * PmJobList, and polls single jobs by object id, which return a PmJob. Both calls go through the
 * base class and cast the reply with `as`, so a different reply type yields null.
 */
using System.Xml.Serialization;
using System.Security.Permissions;
using System.ServiceModel;
using System.Net;
using pmi.xsd;
using astro25.ralromex.com;
using distributionRequest = astro25.ralromex.com.v0200.distributionRequest;
using PmJob = astro25.ralromex.com.v0200.PmJob;
using PmJobList = astro25.ralromex.com.v0200.PmJobList;

namespace pmi
{
	public class pmiDistributionClient : pmiObjectClient
	{
        public pmiDistributionClient(ref CookieContainer cc) : base(PmiObjectServices.pmiDistribution, typeof(PmJob), typeof(PmJobList), typeof(PmJobList), ref cc) { }

		#region Public API
		/// <summary>distribute</summary>
        public PmJobList distribute(distributionRequest dr, out string requestXml, out string responseXml, string un, string pw)
		{
            try
            {
                string service = "distribute";
                // The request object is posted under the "distribute" service, with
                // distributionRequest as its declared body type.
                return ClientPost(typeof(PmJobList), service, typeof(distributionRequest), dr, out requestXml, out responseXml, un, pw) as PmJobList;
            }
            finally { pw = string.Empty; }
		}
		/// <summary>status</summary>
        public PmJob status(ulong oid, out string requestXml, out string responseXml, string un, string pw)
		{
            try
            {
                // Builds the resource path from the id; for example, oid 42 gives "PmJob/42",
                // which is then fetched with a GET.
                string surl = string.Format("PmJob/{0}", oid);
                return ClientGet(typeof(PmJob), surl, out requestXml, out responseXml, un, pw) as PmJob;
            }
            finally { pw = string.Empty; }
		}
		#endregion
	}
}
