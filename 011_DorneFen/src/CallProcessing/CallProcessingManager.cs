/*
 * Builds in-memory call records from database rows. An Aircall is made from one row, then each
 * ProcessCallDetailsRow call adds a source, channel uses and record ids from a detail row, and
 * AddAircallBusy attaches busy periods that hold their own record and site ids. The id lists act
 * as sets and skip values already present. Channel uses are keyed by channel uniq, so the first
 * row seen for a channel wins. CallProcessingManager records when processing last ran, tests
 * whether a minute has passed, and holds a resettable set of pending call types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DorneFen.CallProcessing
{
	/// <summary>
	/// One busy period of a call. Aircall.AddAircallBusy passes the same row to the constructor and
	/// then to ProcessBusyDetailsRow.
	/// </summary>
	public class AircallBusy
	{
		public List<long> QueRspUniqs;
		public List<long> CallEndUniqs;
		public List<long> SiteUniqs;
		public long Uniq;
		public long AircallUniq;
		public int Sequence;

		public DateTimeOffset DT;
		public DateTimeOffset EndDT;

		public short Reason;
		public short ResourceBitMap;
		public short RFSSContriFlag;
		public short Status = 2;

		public AircallBusy(int sequence, DataRow dr)
		{
			QueRspUniqs = new List<long>();
			CallEndUniqs = new List<long>();
			SiteUniqs = new List<long>();
			Sequence = sequence;

			// When the row lacks AC_Uniq, AircallUniq stays 0. The other reads unbox directly, so
			// a DBNull or a column of another type throws InvalidCastException.
			if (dr.Table.Columns.Contains("AC_Uniq"))
				AircallUniq = (long)dr["AC_Uniq"];

			DT = (DateTimeOffset)dr["Q_DT"];
			EndDT = (DateTimeOffset)dr["PTT_DT"];
			// The column must hold a byte for this unboxing to work; the value is then widened to
			// short.
			Reason = (byte)dr["ReasonCode"];
		}

		internal void ProcessBusyDetailsRow(DataRow dr)
		{
			AddUniqs(dr);
			AddAircallBusySite(dr);
		}

		private void AddAircallBusySite(DataRow dr)
		{
			AddUniqToList(SiteUniqs, (long)dr["SiteUniq"]);
		}

		private void AddUniqs(DataRow dr)
		{
			if (dr.Table.Columns.Contains("Q_Uniq"))
				AddUniqToList(QueRspUniqs, (long)dr["Q_Uniq"]);

			if (dr.Table.Columns.Contains("CALLEND_Uniq"))
				AddUniqToList(CallEndUniqs, (long)dr["CALLEND_Uniq"]);
		}

		/// <summary>
		/// Uses a linear Contains scan, so each add costs O(n) in the list size.
		/// </summary>
		private void AddUniqToList(List<long> list, long uniq)
		{
			if (!list.Contains(uniq))
				list.Add(uniq);
		}
	}

	public class Aircall
	{
		public List<long> PttUniqs;
		public List<long> IspUniqs;
		public List<long> OspUniqs;
		public List<long> CfUniqs;
		public List<long> CallEndUniqs;
		public long Uniq;
		public long RFSSUniq;
		public long? RadioIDUniq = null;

		public DateTimeOffset DT;
		private DateTimeOffset EndDT;

		public CallTypes CallType;
		public short Type;
		public long TargetRadioIDUniq;
		public long TargetGroupIDUniq;
		public string DialedNumber;
		public bool Emergency;
		public bool MultiGroup;
		public bool Regroup;
		public bool MSEL;
		public bool Interconnect;
		public bool Coded;
		public bool LandLine;
		public bool AudioPatch;
		public bool Transpond;
		public bool Sitewide;
		public bool SiteOnly;
		public bool RepeatDisable;
		public bool GridOperator;
		public int ContRFSSID;
		public string CZ_UCN;
		public short EndReason;

		public bool TDMA;
		public bool FDMA;

		public bool EndedBusy;

		private int SourceSequence;
		private int ChannelUseSequence;
		private int BusySequence;

		public List<AirCallSource> AircallSources = new List<AirCallSource>();
		public SortedList<long, AirCallChannelUse> AircallChannelUses = new SortedList<long, AirCallChannelUse>();
		public SortedList<long, AircallBusy> AircallBusies = new SortedList<long, AircallBusy>();

		/// <summary>
		/// Despite the name, this sums milliseconds, and only over Tx uses. For example, Tx uses of
		/// 1.5 s and 2 s plus an Rx use of 4 s give 3500. Convert.ToInt32 throws OverflowException
		/// past int range.
		/// </summary>
		public int ChanSec
		{
			get
			{
				int result = 0;

				foreach (AirCallChannelUse channelUse in AircallChannelUses.Values)
				{
					if (channelUse.Direction == AirCallChannelUse.Directions.Tx)
						result += Convert.ToInt32((channelUse.DTEnd - channelUse.DT).TotalMilliseconds);
				}
				return result;
			}
		}

		public int SlotSec { get { return ChanSec; } } // For the web.

		/// <summary>
		/// Milliseconds from DT to EndDT; the value is negative if the end comes before the start.
		/// </summary>
		public int Duration { get { return Convert.ToInt32((EndDT - DT).TotalMilliseconds); } }
		
		/// <summary>
		/// A call flagged EndedBusy counts as 0 air time; any other call returns its full Duration.
		/// </summary>
		public int AirSec
		{
			get
			{
				if (EndedBusy)
					return 0;

				return Duration;
			}
		}
		
		/// <summary>
		/// Required columns are unboxed directly and throw on DBNull. Coded is set only when
		/// Protected is non-null; otherwise it stays false.
		/// </summary>
		public Aircall(CallTypes callType, DataRow dr)
		{
			PttUniqs = new List<long>();
			IspUniqs = new List<long>();
			OspUniqs = new List<long>();
			CfUniqs = new List<long>();
			CallEndUniqs = new List<long>();

			CallType = callType;

			if (dr["Protected"] != DBNull.Value)
				Coded = Convert.ToBoolean(dr["Protected"]);

			CZ_UCN = (string)dr["PTT_CallId"];
			DT = (DateTimeOffset)dr["OSP_DT"];
			EndDT = (DateTimeOffset)dr["CALLEND_DT"];
			SetEndReason((string)dr["CALLEND_Reason"]);

			FDMA = true;
			TDMA = false;
			RadioIDUniq = (long)dr["PTT_OriginatingIdUniq"];
			RFSSUniq = (long)dr["PTT_RfssUniq"];

			// Type is 1 for private and unit interconnect calls, 2 for group calls and 3 for data.
			// For PSTN-to-unit calls the originating id becomes the target and RadioIDUniq is
			// cleared.
			if (callType == CallTypes.Private)
			{
				Type = 1;
				Interconnect = false;
				TargetRadioIDUniq = (long)dr["PTT_DestinationSubscriberAddressUniq"];
			}
			else if (callType == CallTypes.InterconnectPstnToUnit)
			{
				Type = 1;
				Interconnect = true;
				TargetRadioIDUniq = (long)dr["PTT_OriginatingIdUniq"];
				RadioIDUniq = null;
			}
			else if (callType == CallTypes.InterconnectUnitToPstn)
			{
				Type = 1;
				Interconnect = true;
				DialedNumber = (string)dr["PTT_DialedNumber"];
				TargetRadioIDUniq = 0;
			}
			// This chain starts with a fresh if, so it is checked separately from the private and
			// interconnect chain above.
			if (callType == CallTypes.Group)
			{
				Type = 2;
				Interconnect = false;
				Emergency = Convert.ToBoolean(dr["Emergency"]);
				TargetGroupIDUniq = (long)dr["PTT_DestinationGroupAddressUniq"];
			}
			else if (callType == CallTypes.InterconnectPstnToGroup)
			{
				Type = 2;
				Interconnect = true;
				Emergency = Convert.ToBoolean(dr["Emergency"]);
				TargetGroupIDUniq = (long)dr["PTT_DestinationGroupAddressUniq"];
			}
			else if (callType == CallTypes.InterconnectPstnToGroup)
			{
				Type = 2;
				Interconnect = true;
			}
			else if (callType == CallTypes.Data)
			{
				Type = 3;
				Interconnect = false;
			}
		}

		/// <summary>
		/// Case-insensitive single-letter mapping. Any other code leaves EndReason at -1, and a
		/// null string throws NullReferenceException.
		/// </summary>
		private void SetEndReason(string tn9400EndReasonCode)
		{
			EndReason = -1;
			switch (tn9400EndReasonCode.ToUpper())
			{
				case "O":
					EndReason = (short)CallEndTypes.Operator;
					break;
				case "F":
					EndReason = (short)CallEndTypes.Feature;
					break;
				case "T":
					EndReason = (short)CallEndTypes.Timeout;
					break;
				case "P":
					EndReason = (short)CallEndTypes.PhoneHPD;
					break;
			}
		}

		/// <summary>
		/// SourceSequence is incremented before the source check, so a skipped row still uses up a
		/// number. For example, if row 2 is an ISP row, the next stored source gets sequence 3.
		/// </summary>
		internal void ProcessCallDetailsRow(DataRow dr)
		{
			AddUniqs(dr);

			SourceSequence++;
			AddAircallSource(SourceSequence, dr);

			AddAircallChannelUse(dr);
		}

		private void AddAircallSource(int sequence, DataRow dr)
		{
			// A row counts as a source unless it has an ISP site that differs from its OSP site.
			// Rows with no ISP column, or with a null ISP site, are always added.
			if (dr.Table.Columns.Contains("ISP_SiteUniq") && dr["ISP_SiteUniq"] != DBNull.Value)
			{
				long ospSiteUniq = (long)dr["OSP_SiteUniq"];
				long ispSiteUniq = (long)dr["ISP_SiteUniq"];
				if (ospSiteUniq != ispSiteUniq) // This is an ISP row.
					return;
			}

			AirCallSource source = new AirCallSource(sequence, dr);
			AircallSources.Add(source);
		}

		private void AddAircallChannelUse(DataRow dr)
		{
			// Tx is always tried; Rx is tried only if the column exists. In both cases a channel
			// uniq of 0 is ignored.
			AddAircallChannelUseByChannelUniq(AirCallChannelUse.Directions.Tx, (long)dr["TxChannelUniq"], dr);

			if (dr.Table.Columns.Contains("RxChannelUniq"))
				AddAircallChannelUseByChannelUniq(AirCallChannelUse.Directions.Rx, (long)dr["RxChannelUniq"], dr);
		}

		private void AddAircallChannelUseByChannelUniq(AirCallChannelUse.Directions direction, long channelUniq, DataRow dr)
		{
			if (channelUniq == 0)
				return;

			// The sequence advances even when the channel already has an entry. That entry is left
			// unchanged, so sequences can have gaps.
			ChannelUseSequence++;
			if (!AircallChannelUses.ContainsKey(channelUniq))
			{
				// Each use spans its row's OSP_DT to CALLEND_DT, which is the interval ChanSec
				// adds up for Tx uses.
				AirCallChannelUse channelUse = new AirCallChannelUse(direction, ChannelUseSequence, channelUniq, (long)dr["PTT_OriginatingIdUniq"], (DateTimeOffset)dr["OSP_DT"], (DateTimeOffset)dr["CALLEND_DT"]);
				AircallChannelUses.Add(channelUse.ChannelUniq, channelUse);
			}
		}

		/// <summary>
		/// BusySequence only grows, so the SortedList key is never duplicated and keeps busies in
		/// arrival order.
		/// </summary>
		public void AddAircallBusy(DataRow dr)
		{
			BusySequence++;
			AircallBusy busy = new AircallBusy(BusySequence, dr);
			busy.ProcessBusyDetailsRow(dr);
			AircallBusies.Add(BusySequence, busy);

			// Unlike AddUniqs, this reads ISP_Uniq without a DBNull check.
			if (dr.Table.Columns.Contains("ISP_Uniq"))
				AddUniqToList(IspUniqs, (long)dr["ISP_Uniq"]);
		}

		/// <summary>
		/// PTT_Uniq and CALLEND_Uniq are required. Convert.ToInt64 accepts any numeric column type,
		/// but DBNull throws InvalidCastException.
		/// </summary>
		private void AddUniqs(DataRow dr)
		{
			AddUniqToList(PttUniqs, Convert.ToInt64(dr["PTT_Uniq"]));
			if (dr.Table.Columns.Contains("ISP_Uniq") && dr["ISP_Uniq"] != DBNull.Value)
				AddUniqToList(IspUniqs, Convert.ToInt64(dr["ISP_Uniq"]));
			if (dr.Table.Columns.Contains("OSP_Uniq"))
				AddUniqToList(OspUniqs, Convert.ToInt64(dr["OSP_Uniq"]));
			if (dr.Table.Columns.Contains("CF_Uniq"))
				AddUniqToList(CfUniqs, Convert.ToInt64(dr["CF_Uniq"]));
			AddUniqToList(CallEndUniqs, Convert.ToInt64(dr["CALLEND_Uniq"]));
		}

		private void AddUniqToList(List<long> list, long uniq)
		{
			if (!list.Contains(uniq))
				list.Add(uniq);
		}

		public enum CallTypes { Group, Private, InterconnectPstnToGroup, InterconnectUnitToPstn, InterconnectPstnToUnit, Data }
	}

	public class AirCallChannelUse
	{
		public enum Directions { Tx, Rx }
		public Directions Direction;
		public long AircallUniq;
		public int Sequence;
		public long ChannelUniq;
		public long RadioIdUniq;
		public DateTimeOffset DT;
		public DateTimeOffset DTEnd;

		public AirCallChannelUse(Directions direction, int sequence, long channelUniq, long radioIdUniq, DateTimeOffset dt, DateTimeOffset dtEnd)
		{
			Direction = direction;
			Sequence = sequence;
			ChannelUniq = channelUniq;
			RadioIdUniq = radioIdUniq;
			DT = dt;
			DTEnd = dtEnd;
		}
	}

	public class AirCallSource
	{
		public long AircallUniq;
		public int Sequence;
		public long TxChannelUniq;
		public long RxChannelUniq;
		public long RadioIdUniq;
		public DateTimeOffset DT;
		public DateTimeOffset DTEnd;
		public bool Emergency;

		/// <summary>
		/// RxChannelUniq and Emergency stay at their defaults when their columns are missing.
		/// </summary>
		public AirCallSource(int sequence, DataRow dr)
		{
			Sequence = sequence;
			TxChannelUniq = (long)dr["TxChannelUniq"];
			if (dr.Table.Columns.Contains("RxChannelUniq"))
				RxChannelUniq = (long)dr["RxChannelUniq"];
			RadioIdUniq = (long)dr["PTT_OriginatingIdUniq"];
			DT = (DateTimeOffset)dr["PTT_DT"];
			DTEnd = (DateTimeOffset)dr["PTTEnd"];
			if (dr.Table.Columns.Contains("Emergency"))
				Emergency = (bool)dr["Emergency"];
		}
	}

	public class CallProcessingManager
	{

		#region *** Fields and Properties ***

		private const int CallProcessingIntervalSeconds = 60;

		/// <summary>
		/// The default lies far in the past, so the first interval check returns true until
		/// SetLastCallProcessingDt is called.
		/// </summary>
		private DateTime LastCallProcessingDt = new DateTime(2000, 1, 1);

		public PendingCallProcessingTypes PendingCallProcessing = new PendingCallProcessingTypes();

		#endregion

		#region Methods
		public void SetLastCallProcessingDt(DateTime dt)
		{
			this.LastCallProcessingDt = dt;
		}

		/// <summary>
		/// The stored DateTime is implicitly converted to DateTimeOffset, so its Kind decides which
		/// offset is assumed. True once 60 or more seconds have passed.
		/// </summary>
		public bool GetHasProcessIntervalElaspsed(DateTimeOffset dt)
		{
			return dt.Subtract(this.LastCallProcessingDt).TotalSeconds >= CallProcessingIntervalSeconds;
		}
		
		/// <summary>
		/// Replaces the instance instead of clearing it, so code still holding the old reference
		/// keeps its old flags.
		/// </summary>
		internal void ClearPendingCallTypes()
		{
			PendingCallProcessing = new PendingCallProcessingTypes();
		}

		#endregion
	}
}
