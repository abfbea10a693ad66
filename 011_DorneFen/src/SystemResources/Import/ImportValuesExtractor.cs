/*
 * Turns comma-separated text into id and alias pairs: the header row picks the two columns by
 * name, then each later row becomes an ImportValues whose id is turned into a DestinationId.
 */
using System;
using System.Collections.Generic;

namespace DorneFen.SystemResources.Import
{
    public class ImportValuesExtractor
    {
        public ImportValuesExtractor()
        { }

        public List<ImportValues> Extract(string idColumnName, string aliasColumnName, string fileText)
        {
            string[] rows = fileText.Split('\n');

            if (rows.Length == 0)
                return null;

            int idColumn = -1, aliasColumn = -1;

            string[] columns = rows[0].Split(',');
            for (int index = 0; index < columns.Length; index++)
            {
                columns[index] = columns[index].Trim();
                // Header names match case-insensitively after Trim, so "Id, Alias\r" yields
                // columns "Id" and "Alias"; if both requested names are the same, only idColumn is
                // set and the method returns null.
                if (string.Compare(columns[index], idColumnName, true) == 0)
                    idColumn = index;
                else if (string.Compare(columns[index], aliasColumnName, true) == 0)
                    aliasColumn = index;
            }

            if (idColumn == -1 || aliasColumn == -1)
                return null;

            return Extract(idColumn, aliasColumn, rows);
        }

        public List<ImportValues> Extract(int idColumn, int aliasColumn, string[] fileRows)
        {
            List<ImportValues> ivList = new List<ImportValues>();

            for (int index = 1; index < fileRows.Length; index++)
            {
                // TrimEnd strips the \r of CRLF lines. Rows too short for either index, or whose
                // ImportValues construction throws, are skipped silently; a blank final line
                // splits into one empty field and is dropped.
                string[] values = fileRows[index].TrimEnd('\r').Split(',');

                try
                {
                    ivList.Add(new ImportValues(values[idColumn], values[aliasColumn]));
                }
                catch
                { }
            }

            return ivList;
        }
    }
    public class ImportValues
    {
        public Packets.Tn9400.ComplexTypes.Json.DestinationId Id;
        public string Alias;
        public ImportValues(string qualifiedId, string alias)
        {
            Id = new Packets.Tn9400.ComplexTypes.Json.DestinationId(qualifiedId);
            Alias = alias;
        }
    }
}
