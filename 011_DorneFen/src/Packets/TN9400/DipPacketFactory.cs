/*
 * Splits a byte stream into message blocks and carries incomplete trailing bytes between calls,
 * with one buffer per source key. A block starting with '{' runs to its matching closing brace.
 * Any other block runs up to and including the next newline. Each complete block is passed to
 * BaseResponse.GetResponse.
 */
using System.Collections.Generic;
using System.Linq;
using DorneFen.Packets.Tn9400;
using DorneFen.Packets.Tn9400.Requests;
using DorneFen.Packets.Tn9400.Responses;

namespace DorneFen.Packets.TN9400
{
	public class DipPacketFactory
	{
		/// <summary>
		/// Holds one buffer per source key; entries are added here and never removed.
		/// </summary>
		public SortedList<string, List<byte>> PartialPacket = new SortedList<string, List<byte>>();

		 public List<BaseResponse> ProcessData(string sourceGuid, RawPacket rawData)
		 {
			 if (!PartialPacket.ContainsKey(sourceGuid))
			 {
				 PartialPacket.Add(sourceGuid, new List<byte>());
			 }

			 var returnVal = new List<BaseResponse>();
			 for (int i = 0; i < rawData.fData.Length; i++)
			 {
				 PartialPacket[sourceGuid].Add(rawData.fData[i]);
			 }

			 // Works on a copy and stores the remainder back only after all complete blocks have
			 // been taken.
			 var allThePacket = new List<byte>(PartialPacket[sourceGuid].ToArray());
			 var onePacket = new List<byte>();
			 // Example: the buffer {a{b}}x\n{c yields {a{b}} and x\n, and keeps {c for the next
			 // call.
			 while (GetNextPacket(ref allThePacket, ref onePacket))
			 {
				 returnVal.Add(BaseResponse.GetResponse(onePacket.ToArray()));
				 onePacket = new List<byte>();
			 }

			 PartialPacket[sourceGuid] = allThePacket;
			 return returnVal;
		 }

		 /// <summary>
		 /// On false nothing is removed, so an unfinished block waits for more bytes.
		 /// </summary>
		 private bool GetNextPacket(ref List<byte> rawdataList, ref List<byte> dataBlock)
		 {
			 if (rawdataList.Count == 0)
					return false;

			 var closingBracketPosition = 0;
			 if (rawdataList[0] == (int)'{')
			 {
				 closingBracketPosition = FindOutterMostClosingBracketPosition(rawdataList);
				 if (closingBracketPosition == -1)
					 return false;

				 for (int i = 0; i <= closingBracketPosition; i++)
					 dataBlock.Add(rawdataList[i]);

				 rawdataList.RemoveRange(0, closingBracketPosition + 1);
			 }
			 else
			 {
				 // A newline between two JSON objects becomes a one-byte block of its own, because
				 // the next block starts with it rather than with '{'.
				 var newlinePosition = FindNextNewlinePosition(rawdataList);
				 if (newlinePosition == -1)
					 return false;

				 for (int i = 0; i <= newlinePosition; i++)
					 dataBlock.Add(rawdataList[i]);

				 rawdataList.RemoveRange(0, newlinePosition + 1);
			 }
			 return true;
		 }

		 private int FindNextNewlinePosition(List<byte> data)
		 {
			 for (int i = 0; i < data.Count; i++)
			 {
				 if (data[i] == (int)'\n')
					 return i;
			 }
			 return -1;
		 }

		 /// <summary>
		 /// Depth goes up on '{' and down on '}', and the method returns where depth first falls
		 /// back to 0. Since the data starts with '{', that point is the matching brace.
		 /// </summary>
		 private int FindOutterMostClosingBracketPosition(List<byte> data)
		 {
			 var bracketCount = 0;
			 for (int i = 0; i < data.Count; i++)
			 {
				 if (data[i] == (int)'{')
				 {
					 bracketCount++;
				 }
				 else if (data[i] == (int)'}')
				 {
					 bracketCount--;
					 if (bracketCount == 0)
						 return i;
				 }
			 }
			 return -1;
		 }
	}
}
