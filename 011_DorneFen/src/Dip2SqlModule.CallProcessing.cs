/*
 * Turns call detail rows into archived aircall, busy and busy-site records, and keeps the system
 * resource tree in step. Each Process method runs one detail query, loads every row into a
 * DataTable, feeds the rows in order to a call or busy processor and then ends its current call.
 * The processor raises OnWriteAircall or OnWriteBusy, and the matching handler inserts the records
 * and passes the source row uniqs, with the new aircall uniq, to the Set…ProcessedByUniqs
 * commands. Link recovery clears listed aircalls and flags them pending in callProcessingManager;
 * the other methods walk the Wacns tree or run a purge command.
 */
using System;
using System.Diagnostics;

using System.Data;

using DrasaRex.Module.ToSQL;
using DrasaRex.Collections;

using DorneFen.SystemResources;
using DorneFen.DataCapture;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.CallProcessing;

namespace DorneFen
{
	public partial class Dip2SqlModule : ToSQLModule
	{
		/// <summary>
		/// Shared with the link recovery handlers, which set its PendingCallProcessing flags for
		/// group and private calls.
		/// </summary>
		private CallProcessingManager callProcessingManager = new CallProcessingManager();

		private ThreadQueue packetQueue = new ThreadQueue();
		
		private Tn9400DataCapture DataCapture = new Tn9400DataCapture();

		#region CallProcessing Processors
		/// <summary>
		/// Every Process method below follows this pattern with its own detail query, processor
		/// type and write handler.
		/// </summary>
		private void ProcessGroupCallsEndedBusyByDeregistration()
		{
			Trace.WriteLine("Process Group Calls Ended Busy by Deregistration: Started...");
			// The processor is disposed only after EndCurrentCall, so every write it raises,
			// including one raised by EndCurrentCall, reaches the handler while the processor is
			// still subscribed and undisposed.
			using (GroupCallProcessingEndedBusyByDeregistration groupCallEndBusyDereg = new GroupCallProcessingEndedBusyByDeregistration())
			{
				groupCallEndBusyDereg.OnWriteAircall += CallProcessing_OnWriteAircallEndedBusyByDeregistration;
				using (DataTable DT = new DataTable())
				{
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetGroupCallEndedBusyByDeregistrationDetail()))
					{
						// All detail rows are read into DT before the first one is processed, so
						// the handler's own ExecuteScalar and ExecuteNonQuery calls run only after
						// the result set has been read through.
						DT.Load(reader);
						for (int i = 0; i < DT.Rows.Count; i++)
						{
							// Rows reach the processor one at a time in query order; nothing here
							// groups them, so the processor sees exactly the row order of the
							// detail query.
							groupCallEndBusyDereg.ProcessCallDetailsRow(DT.Rows[i]);
						}
						// Runs once after the loop, even when the query returned no rows, so the
						// call built from the last rows is ended as well.
						groupCallEndBusyDereg.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Group Calls Ended Busy by Deregistration: Done.");
		}

		/// <summary>
		/// Data calls are written by CallProcessing_OnWriteAircall, which takes its Data branch for
		/// them.
		/// </summary>
		private void ProcessDataCalls()
		{
			Trace.WriteLine("Process Data Calls: Started...");
			using (DataCallProcessing dataCall = new DataCallProcessing())
			{
				dataCall.OnWriteAircall += CallProcessing_OnWriteAircall;
				using (DataTable DT = new DataTable())
				{
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetDataCallDetail()))
					{
						DT.Load(reader);
						for (int i = 0; i < DT.Rows.Count; i++)
						{
							dataCall.ProcessCallDetailsRow(DT.Rows[i]);
						}
						dataCall.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Data Calls: Done.");
		}

		/// <summary>
		/// Written by CallProcessing_OnWriteAircall, whose PSTN-to-group branch marks group grants
		/// and channel frees but no request rows.
		/// </summary>
		private void ProcessInterconnectCallsPstnToGroup()
		{
			Trace.WriteLine("Process Interconnect Calls PSTN to Group: Started...");
			using (InterconnectCallProcessingPstnToGroup interconnectCallGroup = new InterconnectCallProcessingPstnToGroup())
			{
				interconnectCallGroup.OnWriteAircall += CallProcessing_OnWriteAircall;
				using (DataTable DT = new DataTable())
				{
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetInterconnectCallDetailPstnToGroup()))
					{
						DT.Load(reader);
						for (int i = 0; i < DT.Rows.Count; i++)
						{
							interconnectCallGroup.ProcessCallDetailsRow(DT.Rows[i]);
						}
						interconnectCallGroup.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Interconnect Calls PSTN to Group: Done.");
		}

		/// <summary>
		/// In CallProcessing_OnWriteAircall, a unit-to-PSTN call passes its IspUniqs to
		/// TELE_INT_DIAL_REQ whatever their count.
		/// </summary>
		private void ProcessInterconnectCallsUnitToPstn()
		{
			Trace.WriteLine("Process Interconnect Calls Unit to PSTN: Started...");
			using (InterconnectCallProcessingUnitToPstn interconnectCallUnitToPstn = new InterconnectCallProcessingUnitToPstn())
			{
				interconnectCallUnitToPstn.OnWriteAircall += CallProcessing_OnWriteAircall;
				using (DataTable DT = new DataTable())
				{
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetInterconnectCallDetailUnitToPstn()))
					{
						DT.Load(reader);
						for (int i = 0; i < DT.Rows.Count; i++)
						{
							interconnectCallUnitToPstn.ProcessCallDetailsRow(DT.Rows[i]);
						}
						interconnectCallUnitToPstn.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Interconnect Calls Unit to PSTN: Done.");
		}

		/// <summary>
		/// In CallProcessing_OnWriteAircall, a PSTN-to-unit call passes its IspUniqs to
		/// TELE_INT_ANS_RSP.
		/// </summary>
		private void ProcessInterconnectCallsPstnToUnit()
		{
			Trace.WriteLine("Process Interconnect Calls PSTN to Unit: Started...");
			using (InterconnectCallProcessingPstnToUnit interconnectCallPstnToUnit = new InterconnectCallProcessingPstnToUnit())
			{
				interconnectCallPstnToUnit.OnWriteAircall += CallProcessing_OnWriteAircall;
				using (DataTable DT = new DataTable())
				{
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetInterconnectCallDetailPstnToUnit()))
					{
						DT.Load(reader);
						for (int i = 0; i < DT.Rows.Count; i++)
						{
							interconnectCallPstnToUnit.ProcessCallDetailsRow(DT.Rows[i]);
						}
						interconnectCallPstnToUnit.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Interconnect Calls PSTN to Unit: Done.");
		}

		/// <summary>
		/// Written by CallProcessing_OnWriteAircallEndedBusy, where a PSTN-to-unit call passes its
		/// IspUniqs to TELE_INT_ANS_REQ rather than to TELE_INT_ANS_RSP as an answered call does.
		/// </summary>
		private void ProcessIntererconnectCallsPstnToUnitEndedBusy()
		{
			Trace.WriteLine("Process Interconnect PSTN to Unit Calls Ended Busy: Started...");
			using (InterconnectPstnToUnitCallProcessingEndedBusy pstnToUnitEndedBusy = new InterconnectPstnToUnitCallProcessingEndedBusy())
			{
				pstnToUnitEndedBusy.OnWriteAircall += CallProcessing_OnWriteAircallEndedBusy;
				using (DataTable DT = new DataTable())
				{
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetInterconnectPstnToUnitCallEndedBusyDetail()))
					{
						DT.Load(reader);
						for (int i = 0; i < DT.Rows.Count; i++)
						{
							pstnToUnitEndedBusy.ProcessCallDetailsRow(DT.Rows[i]);
						}
						pstnToUnitEndedBusy.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Interconnect PSTN to Unit Calls Ended Busy: Done.");
		}

		/// <summary>
		/// Written by CallProcessing_OnWriteAircallEndedBusy, which passes a unit-to-PSTN call's
		/// IspUniqs to TELE_INT_DIAL_REQ, the same table as an answered call uses.
		/// </summary>
		private void ProcessIntererconnectCallsUnitToPstnEndedBusy()
		{
			Trace.WriteLine("Process Interconnect Unit to PSTN Calls Ended Busy: Started...");
			using (InterconnectUnitToPstnCallProcessingEndedBusy unitToPstnEndedBusy = new InterconnectUnitToPstnCallProcessingEndedBusy())
			{
				unitToPstnEndedBusy.OnWriteAircall += CallProcessing_OnWriteAircallEndedBusy;
				using (DataTable DT = new DataTable())
				{
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetInterconnectUnitToPstnCallEndedBusyDetail()))
					{
						DT.Load(reader);
						for (int i = 0; i < DT.Rows.Count; i++)
						{
							unitToPstnEndedBusy.ProcessCallDetailsRow(DT.Rows[i]);
						}
						unitToPstnEndedBusy.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Interconnect Unit to PSTN Calls Ended Busy: Done.");
		}

		/// <summary>
		/// Busies use ProcessBusyDetailsRow and EndCurrentBusy and raise OnWriteBusy instead of
		/// OnWriteAircall.
		/// </summary>
		private void ProcessBusies()
		{
			Trace.WriteLine("Process Busies: Started...");
			using (BusyProcessing busy = new BusyProcessing())
			{
				busy.OnWriteBusy += BusyProcessing_OnWriteBusy;
				using (DataTable DT = new DataTable())
				{
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetBusyDetail()))
					{
						DT.Load(reader);
						for (int i = 0; i < DT.Rows.Count; i++)
						{
							busy.ProcessBusyDetailsRow(DT.Rows[i]);
						}
						busy.EndCurrentBusy();
					}
				}
			}
			Trace.WriteLine("Process Busies: Done.");
		}
		#endregion Call Processors

		#region Ended Call Processors
		/// <summary>
		/// Inserts the aircall first: the cast needs the scalar to come back as a long, and the
		/// resulting Uniq is the key that every later insert and Set command here uses, so nothing
		/// below can run before it.
		/// </summary>
		private void CallProcessing_OnWriteAircall(Object sender, WriteAircallEventArgs e)
		{
			Trace.WriteLine("Write Aircall: Started...");
			e.Call.Uniq = (long)ExecuteScalar(DorneFen.CallProcessing.Database.PacketProcessor.InsertAircall(e.Call));
			// Each source and each channel use becomes one row tied to the aircall;
			// AircallChannelUses is keyed, and only its values are written.
			foreach (AirCallSource source in e.Call.AircallSources)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.InsertAircallSource(e.Call.Uniq, source));
			}
			foreach (AirCallChannelUse use in e.Call.AircallChannelUses.Values)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.InsertAircallChannelUse(e.Call.Uniq, use));
			}
			if (e.Call.CallType != Aircall.CallTypes.Data)  //a data call's PttUniqs are its SN_DATA_CHN_GNT rows, set below
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetCALLPTTREQUESTProcessedByUniqs(e.Call.Uniq, e.Call.PttUniqs));
			// Which request, grant and channel-free rows are passed depends on the call type.
			// Example: a group call with no IspUniqs skips GRP_V_REQ, passes OspUniqs to
			// GRP_V_CH_GRANT and CfUniqs to ChannelFree, and has its PttUniqs and CallEndUniqs
			// passed by the steps before and after this chain.
			if (e.Call.CallType == Aircall.CallTypes.Group)
			{
				// Group and private calls pass requests only when there are any, while the
				// interconnect branches below pass IspUniqs whatever their count.
				if (e.Call.IspUniqs.Count > 0)
				{
					ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetGRP_V_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
				}
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetGRP_V_CH_GRANTProcessedByUniqs(e.Call.Uniq, e.Call.OspUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetChannelFreeProcessedByUniqs(e.Call.Uniq, e.Call.CfUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.Private)
			{
				if (e.Call.IspUniqs.Count > 0)
				{
					ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetUU_V_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
				}
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetUU_V_CH_GRANTProcessedByUniqs(e.Call.Uniq, e.Call.OspUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetChannelFreeProcessedByUniqs(e.Call.Uniq, e.Call.CfUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.Data)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetSN_DATA_CHN_GNTProcessedByUniqs(e.Call.Uniq, e.Call.PttUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetDATAENDProcessedByUniqs(e.Call.Uniq, e.Call.CallEndUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetChannelFreeProcessedByUniqs(e.Call.Uniq, e.Call.CfUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.InterconnectPstnToGroup)
			{
				// A PSTN-to-group call marks group grants as a group call does, but has no request
				// step.
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetGRP_V_CH_GRANTProcessedByUniqs(e.Call.Uniq, e.Call.OspUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetChannelFreeProcessedByUniqs(e.Call.Uniq, e.Call.CfUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.InterconnectUnitToPstn)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetTELE_INT_DIAL_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetTELE_INT_CH_GRANTProcessedByUniqs(e.Call.Uniq, e.Call.OspUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetChannelFreeProcessedByUniqs(e.Call.Uniq, e.Call.CfUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.InterconnectPstnToUnit)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetTELE_INT_ANS_RSPProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetTELE_INT_CH_GRANTProcessedByUniqs(e.Call.Uniq, e.Call.OspUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetChannelFreeProcessedByUniqs(e.Call.Uniq, e.Call.CfUniqs));
			}
			if (e.Call.CallType != Aircall.CallTypes.Data)  //Data calls set their CallEnds is another spot
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetCALLENDProcessedByUniqs(e.Call.Uniq, e.Call.CallEndUniqs));
			}
			Trace.WriteLine("Write Aircall: Done.");
		}

		/// <summary>
		/// Writes a call that ended busy: the aircall, then one busy row per entry with its sites,
		/// then request rows by call type; no source, channel use, channel-free or CALLEND rows are
		/// written here.
		/// </summary>
		private void CallProcessing_OnWriteAircallEndedBusy(Object sender, WriteAircallEventArgs e)
		{
			Trace.WriteLine("Write Aircall Ended Busy: Started...");
			e.Call.Uniq = (long)ExecuteScalar(DorneFen.CallProcessing.Database.PacketProcessor.InsertAircall(e.Call));
			foreach (AircallBusy busy in e.Call.AircallBusies.Values)
			{
				// AircallUniq is set before InsertAircallBusy so the busy row carries its aircall,
				// and the busy.Uniq that this insert returns keys the busy-site rows below.
				busy.AircallUniq = e.Call.Uniq;
				busy.Uniq = (long)ExecuteScalar(DorneFen.CallProcessing.Database.PacketProcessor.InsertAircallBusy(busy));
				// Queue responses are passed only if the busy has any; the busy's CallEndUniqs go
				// to DENY_RSP, not CALLEND.
				if (busy.QueRspUniqs.Count > 0)
				{
					ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetQUE_RSPProcessedByUniqs(e.Call.Uniq, busy.QueRspUniqs));
				}
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetDENY_RSPProcessedByUniqs(e.Call.Uniq, busy.CallEndUniqs));
				foreach (long siteUniq in busy.SiteUniqs)
				{
					ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.InsertBusySite(busy.Uniq, siteUniq));
				}
			}
			// Only these four call types pass request rows; a data or PSTN-to-group call leaves
			// its IspUniqs unpassed. Unlike CallProcessing_OnWriteAircall, group and private
			// requests are passed here even when IspUniqs is empty.
			if (e.Call.CallType == Aircall.CallTypes.Group)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetGRP_V_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.Private)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetUU_V_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.InterconnectPstnToUnit)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetTELE_INT_ANS_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.InterconnectUnitToPstn)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetTELE_INT_DIAL_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
			}
			Trace.WriteLine("Write Aircall Ended Busy: Done.");
		}

		/// <summary>
		/// Same order as the ended-busy write, with two differences: queue responses are passed
		/// even when QueRspUniqs is empty, and the busy's CallEndUniqs go to U_DE_REG_ACK instead
		/// of DENY_RSP. Only group and private calls pass their requests.
		/// </summary>
		private void CallProcessing_OnWriteAircallEndedBusyByDeregistration(Object sender, WriteAircallEventArgs e)
		{
			Trace.WriteLine("Write Aircall Ended Busy by Deregistration: Started...");
			e.Call.Uniq = (long)ExecuteScalar(DorneFen.CallProcessing.Database.PacketProcessor.InsertAircall(e.Call));
			foreach (AircallBusy busy in e.Call.AircallBusies.Values)
			{
				busy.AircallUniq = e.Call.Uniq;
				busy.Uniq = (long)ExecuteScalar(DorneFen.CallProcessing.Database.PacketProcessor.InsertAircallBusy(busy));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetQUE_RSPProcessedByUniqs(e.Call.Uniq, busy.QueRspUniqs));
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetU_DE_REG_ACKProcessedByUniqs(e.Call.Uniq, busy.CallEndUniqs));
				foreach (long siteUniq in busy.SiteUniqs)
				{
					ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.InsertBusySite(busy.Uniq, siteUniq));
				}
			}
			if(e.Call.CallType == Aircall.CallTypes.Group)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetGRP_V_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
			}
			else if (e.Call.CallType == Aircall.CallTypes.Private)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetUU_V_REQProcessedByUniqs(e.Call.Uniq, e.Call.IspUniqs));
			}
			Trace.WriteLine("Write Aircall Ended Busy by Deregistration: Done.");
		}

		/// <summary>
		/// Writes a busy on its own, with no aircall insert: the queue responses are passed with
		/// the AircallUniq the busy already holds, not with a new one.
		/// </summary>
		private void BusyProcessing_OnWriteBusy(Object sender, WriteBusyEventArgs e)
		{
			Trace.WriteLine("Write Busy: Started...");
			e.Busy.Uniq = (long)ExecuteScalar(DorneFen.CallProcessing.Database.PacketProcessor.InsertAircallBusy(e.Busy));
			foreach (long siteUniq in e.Busy.SiteUniqs)
			{
				ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.InsertBusySite(e.Busy.Uniq, siteUniq));
			}
			ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.SetQUE_RSPProcessedByUniqs(e.Busy.AircallUniq, e.Busy.QueRspUniqs));
			Trace.WriteLine("Write Busy: Done.");
		}
		#endregion Ended Call Processors

		#region Link Recovery Processors
		/// <summary>
		/// For each aircall uniq the query lists, runs the command that clears that aircall's group
		/// records, then sets GroupCalls pending in callProcessingManager. The flag follows the
		/// loop, so it is set even when the query returns no rows.
		/// </summary>
		private void LinkRecoveryMon_OnDoLinkRecoveryGroup(Object sender, LinkRecoveryEventArgs e)
		{
			Trace.WriteLine("Link Recovery process Group: Started...");
			using (DataTable DT = new DataTable())
			{
				using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetLinkRecoveryGetGroupAircallUniqs()))
				{
					DT.Load(reader);
					for (var i = 0; i < DT.Rows.Count; i++)
					{
						// The cast needs the AircallUniq column to hold a long; a DBNull or a
						// value of another type throws.
						ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.GetClearAircallGroupRecordsByAircallUniq((long)DT.Rows[i]["AircallUniq"]));
					}
					callProcessingManager.PendingCallProcessing.GroupCalls = true;
				}
			}
			Trace.WriteLine("Link Recovery process Group: Done.");
		}
		
		/// <summary>
		/// Same as the group case for unit-to-unit aircalls, setting PrivateCalls pending instead.
		/// </summary>
		private void LinkRecoveryMon_OnDoLinkRecoveryPrivate(Object sender, LinkRecoveryEventArgs e)
		{
			Trace.WriteLine("Link Recovery process Unit to Unit: Started...");
			using (DataTable DT = new DataTable())
			{
				using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetLinkRecoveryGetPrivateAircallUniqs()))
				{
					DT.Load(reader);
					for (var i = 0; i < DT.Rows.Count; i++)
					{
						ExecuteNonQuery(DorneFen.CallProcessing.Database.PacketProcessor.GetClearAircallUnitToUnitRecordsByAircallUniq((long)DT.Rows[i]["AircallUniq"]));
					}
					callProcessingManager.PendingCallProcessing.PrivateCalls = true;
				}
			}
			Trace.WriteLine("Link Recovery process Unit to Unit: Done.");
		}
		#endregion Link Recovery Processors

		#region Auto Add SystemResources
		/// <summary>
		/// The AutoAdd methods only walk Wacns, Systems, Rfsss and Sites by indexer and return what
		/// the last indexer yields; any adding of a missing level happens inside those indexers,
		/// not here.
		/// </summary>
		public P25Rfss AutoAddRfss(string wacnId, string systemId, int rfssId)
		{
			P25Rfss p25Rfss = Wacns[wacnId].Systems[systemId].Rfsss[rfssId];
			return p25Rfss;
		}
		
		/// <summary>
		/// The Delete methods walk the same chain to the parent collection and return its
		/// DeleteResource result.
		/// </summary>
		public bool DeleteRfss(string wacnId, string systemId, int rfssId)
		{
			return Wacns[wacnId].Systems[systemId].Rfsss.DeleteResource(rfssId);
		}

		public P25Site AutoAddSite(string wacnId, string systemId, int rfssId, int siteId)
		{
			P25Site p25Site = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId];
			return p25Site;
		}
		
		public bool DeleteSite(string wacnId, string systemId, int rfssId, int siteId)
		{
			return Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites.DeleteResource(siteId);
		}
		
		/// <summary>
		/// Subscribers are keyed by int: Suid and DestinationId give theirs through IntValue, and
		/// the DALMEZA.Address overloads cast the address.
		/// </summary>
		public P25Subscriber AutoAddSubscriber(Suid suid)
		{
			P25Subscriber subscriber = Wacns[suid.WacnId].Systems[suid.SystemId].Subscribers[suid.IntValue];
			return subscriber;
		}
		
		public P25Subscriber AutoAddSubscriber(DestinationId id)
		{
			P25Subscriber subscriber = Wacns[id.WacnId].Systems[id.SystemId].Subscribers[id.IntValue];
			return subscriber;
		}

		public P25Subscriber AutoAddSubscriber(string wacnId, string systemId, DALMEZA.Address subscriberAddress)
		{
			P25Subscriber subscriber = Wacns[wacnId].Systems[systemId].Subscribers[(int)subscriberAddress];
			return subscriber;
		}
		
		/// <summary>
		/// Takes the WACN as int and the system as short, so Wacns and Systems are reached through
		/// numeric-key indexers rather than the string ones.
		/// </summary>
		public P25Subscriber AutoAddSubscriber(int wacnId, short systemId, DALMEZA.Address subscriberAddress)
		{
			P25Subscriber subscriber = Wacns[wacnId].Systems[systemId].Subscribers[(int)subscriberAddress];
			return subscriber;
		}
		
		public bool DeleteSubscriber(string wacnId, string systemId, int suid)
		{
			return Wacns[wacnId].Systems[systemId].Subscribers.DeleteResource(suid);
		}
		
		public P25Group AutoAddGroup(Group jsonGroup)
		{
			P25Group group = Wacns[jsonGroup.WacnId].Systems[jsonGroup.SystemId].Groups[jsonGroup.IntValue];
			return group;
		}
		
		public P25Group AutoAddGroup(DestinationId id)
		{
			P25Group group = Wacns[id.WacnId].Systems[id.SystemId].Groups[id.IntValue];
			return group;
		}
		
		public P25Group AutoAddGroup(string wacnId, string systemId, DALMEZA.Address groupAddress)
		{
			P25Group group = Wacns[wacnId].Systems[systemId].Groups[(int)groupAddress];
			return group;
		}

		/// <summary>
		/// Flags the group as an announcement group and writes an update only when the flag
		/// changes, so a repeated call writes nothing more; a null group is returned as is, with
		/// nothing written.
		/// </summary>
		public P25Group AutoAddAnnouncementGroup(string wacnId, string systemId, DALMEZA.Address groupAddress)
		{
			P25Group group = Wacns[wacnId].Systems[systemId].Groups[(int)groupAddress];
			if (group != null)
			{
				if (!group.IsAnnouncementGroup)
				{
					group.IsAnnouncementGroup = true;
					ExecuteNonQuery(DorneFen.SystemResources.Database.Update.Get(group));
				}
			}
			return group;
		}

		/// <summary>
		/// Links the group to annGroup through MultiGroupUniq. Example: MultiGroupUniq 0 and
		/// annGroup.Uniq 57 gives 57 and one update, and a second call with the same pair writes
		/// nothing. A null annGroup or group changes nothing.
		/// </summary>
		public P25Group AutoAddGroupWithAnnouncementGroup(string wacnId, string systemId, DALMEZA.Address groupAddress, P25Group annGroup)
		{
			P25Group group = Wacns[wacnId].Systems[systemId].Groups[(int)groupAddress];
			if (annGroup != null)
			{
				if (group != null)
				{
					if (group.MultiGroupUniq != annGroup.Uniq)
					{
						group.MultiGroupUniq = annGroup.Uniq;
						ExecuteNonQuery(DorneFen.SystemResources.Database.Update.Get(group));
					}
				}
			}
			return group;
		}

		public bool DeleteGroup(string wacnId, string systemId, int groupId)
		{
			return Wacns[wacnId].Systems[systemId].Groups.DeleteResource(groupId);
		}

		public P25ChannelIdentifier AutoAddChannelIdentifier(string wacnId, string systemId, int rfssId, int siteId, byte identifier)
		{
			P25ChannelIdentifier channelIdentifier = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId].ChannelIdentifiers[identifier];
			return channelIdentifier;
		}

		public bool DeleteChannelIdentifier(string wacnId, string systemId, int rfssId, int siteId, int channelIdentifier)
		{
			return Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId].ChannelIdentifiers.DeleteResource(channelIdentifier);
		}

		/// <summary>
		/// Only the path to the channel identifier is walked here; finding or adding the slot for
		/// this channel number and direction is left to the identifier's own AutoAddChannelSlot.
		/// </summary>
		public P25ChannelSlot AutoAddChannelSlot(string wacnId, string systemId, int rfssId, int siteId, int identifier, int channelNumber, P25ChannelSlot.ChannelDirections channelDirection)
		{
			P25ChannelSlot channelSlot = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId].ChannelIdentifiers[identifier].AutoAddChannelSlot(channelNumber, channelDirection);
			return channelSlot;
		}

		public bool DeleteChannelSlot(string wacnId, string systemId, int rfssId, int siteId, int channelIdentifier, int channelNumber)
		{
			// Slots are deleted from the identifier's Channels by channel number alone, without a
			// direction.
			return Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId].ChannelIdentifiers[channelIdentifier].Channels.DeleteResource(channelNumber);
		}
		#endregion Auto Add SystemResources

		#region Purge
		/// <summary>
		/// Each purge method runs a single command from its builder; the Wacns tree is not touched.
		/// </summary>
		public void PurgeCodeWordTables()
		{
			ExecuteNonQuery(DorneFen.Packets.Archiving.P25.PacketProcessor.PurgeCodeWordTables());
		}

		public void PurgeTn9400Tables()
		{
			ExecuteNonQuery(DorneFen.Packets.Archiving.TN9400.PacketProcessor.PurgeTn9400Tables());
		}

		public void PurgeArchiveTables()
		{
			ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.PurgeArchiveTables());
		}

		public void PurgeResourceTables()
		{
			ExecuteNonQuery(DorneFen.SystemResources.Database.Delete.PurgeSystemResources());
		}
		#endregion Purge
	}
}
