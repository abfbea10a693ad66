/*
 * Classifies a one-byte utilization reading, and prints a list of bandwidth and channel readings
 * for each entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
	public struct Utilization
	{
		public enum DAGUtilizationDescriptor
		{
			NotProvisionedOrNoUsage,
			DAGUtilization,
			NoInformation
		}

		public byte UtilizationValue;
		/// <summary>
		/// 0 means not provisioned or no usage, 255 means no information, and 1 to 254 is an actual
		/// utilization value.
		/// </summary>
		public DAGUtilizationDescriptor UtilizationDescriptor
		{
			get {
				if (UtilizationValue == 0x00) {
					return DAGUtilizationDescriptor.NotProvisionedOrNoUsage;
				}
				else if (UtilizationValue == 0xFF) {
					return DAGUtilizationDescriptor.NoInformation;
				}

				return DAGUtilizationDescriptor.DAGUtilization;
			}
		}
	}

	//Utilization list
	public class DAGUtilizationList : List<DAGUtilization>
	{
		public DAGUtilizationList() : base() { }
		public DAGUtilizationList(IEnumerable<DAGUtilization> collection) : base(collection) { }
		public DAGUtilizationList(int capacity) : base(capacity) { }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			int index = 0;

			while (index < this.Count)
			{
				if (index > 0)
				{
					sb.Append(",");
				}

				// Each entry writes two tuples tagged with its list index, bandwidth first and
				// then channel, such as
				// "(0,Bandwidth,DAGUtilization,40),(0,Channel,NoInformation,255)". An empty list
				// gives an empty string.
				sb.Append("(" + index.ToString() + ",Bandwidth," + this[index].Bandwidth.UtilizationDescriptor + "," + this[index].Bandwidth.UtilizationValue.ToString() + ")");
				sb.Append(",(" + index.ToString() + ",Channel," + this[index].Channel.UtilizationDescriptor + "," + this[index].Channel.UtilizationValue.ToString() + ")");
				++index;
			}

			return sb.ToString();
		}
	}
}
