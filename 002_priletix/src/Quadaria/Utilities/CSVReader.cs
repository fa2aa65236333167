using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Quadaria.Utilities;


namespace Quadaria.Utilities
{
    /// <summary>
    /// Exception from the CVSReader
    /// </summary>
    public class CSVReaderException : ApplicationException
    {
        public CSVReaderException(string msg) : base(msg) { }
    }

    /// <summary>
    /// A basic class to read a ';' separated text files like simple material tables.
    /// </summary>
    public class CSVReader
    {
        /// <summary>
        /// Rows from every file read, in file order, each a list of fields with all double quotes
        /// removed.
        /// </summary>
        private List<List<String>> _raw_table;
        private List<int> _raw_table_linenumber; // contains the corresponding linenumbers for the  raw_table lines (for  exceptions)
        /// <summary>
        /// Maps the key column's value to its row; shared by all files read, so a key repeated in a
        /// second file also counts as a duplicate.
        /// </summary>
        private Dictionary<String, List<String>> _indexed_table;
        /// <summary>
        /// Lower-cased paths already read; only the presence of a key matters, since the stored
        /// value is always true.
        /// </summary>
        private Dictionary<String, bool> _loaded_tables;

        public CSVReader()
        {
            _raw_table = new List<List<String>>();
            _raw_table_linenumber = new List<int>();
            _indexed_table = new Dictionary<String, List<String>>();
            _loaded_tables = new Dictionary<String, bool>();
        }

        /// <summary>
        /// Splits each non-empty, non-comment line on ';' and appends it to the raw table; a
        /// FieldID of 0 or more also indexes the row by that column, while a negative FieldID skips
        /// indexing. A repeated call with the same path, compared case-insensitively, returns
        /// without reading.
        /// </summary>
        public void read(String path, int FieldID, bool toUpper, bool removeBlanks)
        {
            String line;
            string myKey;
            // Counts physical lines from 1, including skipped blank and comment lines, so stored
            // numbers match the file.
            int linenumber = 1;
            string key = path.ToLower();

            if (_loaded_tables.ContainsKey(key))
            {
                return;//nothing todo because table has already been read
            }
            // The path is marked before the file is opened, so if the read throws, a later call
            // with the same path returns without reading.
            _loaded_tables[key] = true;


            // Read the file line by line.
            System.IO.FileStream fstream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            System.IO.StreamReader file =
                new System.IO.StreamReader(fstream);
            while ((line = file.ReadLine()) != null)
            {
                if (line.Length == 0)
                {
                    linenumber++;
                    continue;
                }
                // Quotes are removed before the '#' test, so a line starting with "# is also
                // skipped as a comment.
                line = line.Replace("\"", "");

                if (line[0].Equals('#'))
                {
                    linenumber++;
                    continue;
                }

                // Empty fields are kept: "a;;b" gives three fields, the middle one "".
                List<String> items = new List<String>(line.Split(';'));
                _raw_table.Add(items);
                _raw_table_linenumber.Add(linenumber);

                // fill indexed table
                if (FieldID >= 0)
                {
                    // The row is already in the raw table at this point; a FieldID past the row's
                    // field count raises CSVReaderException with that count.
                    try
                    {
                        myKey = items[FieldID];
                    }
                    catch
                    {
                        throw new CSVReaderException("column #" + FieldID + " is out of range (" + items.Count + ")");
                    }
                    // Keys must be unique across all rows indexed so far; a repeat stops the read
                    // with an exception.
                    if (_indexed_table.ContainsKey(myKey))
                    {
                        throw new CSVReaderException("Table contains duplicate key '" + myKey + "' in line " + (linenumber + 1));
                    }
                    _indexed_table[myKey] = items;
                }
                linenumber++;
            }

            file.Close();
        }

        /// <summary>
        /// Returns the internal list itself, so changes made by the caller alter the reader's
        /// table.
        /// </summary>
        public List<List<String>> itemsTable
        {
            get
            {
                return _raw_table;
            }
        }
        /// <summary>
        /// returns the line number of the ith line
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int lineNumber(int index)
        {
            // index is a position in itemsTable; an out-of-range index throws the List exception.
            return _raw_table_linenumber[index];
        }

        /// <summary>
        /// Looks up a row by its key-column value; a missing key, or a reader with no key column,
        /// raises CSVReaderException.
        /// </summary>
        public List<String> items(String index)
        {
            try
            {
                return _indexed_table[index];
            }
            catch
            {
                throw new CSVReaderException("could not find column '" + index + "' in table (counting starts with 0).");
            }
        }


        /// <summary>
        /// Uses Convert.ToInt64 with the current culture; an empty or non-integer field throws.
        /// </summary>
        public Int64 longValue(List<String> line, int selection_id)
        {
            return Convert.ToInt64(line[selection_id]);
        }

        /// <summary>
        /// Returns val on any failure, including a column past the row's end; the result is widened
        /// to double.
        /// </summary>
        public double longValue(List<String> line, int id1, Int64 val)
        {
            try
            {
                return this.longValue(line, id1);
            }
            catch
            {
                return val;
            }
        }

        public double doubleValue(List<String> line, int id1, double val)
        {
            try
            {
                return this.doubleValue(line, id1);
            }
            catch
            {
                return val;
            }
        }

        public double doubleValue(List<String> line, int selection_id)
        {

            String value = line[selection_id];
            double? res = ToDouble(value);

            if (res == null)
            {
                throw new CSVReaderException("Could not find/convert item in column '" + selection_id + "' in table (counting starts with 0).");
            }

            return res.GetValueOrDefault();
        }

        /// <summary>
        /// A column past the row's end gives default_color; otherwise the field is resolved by name
        /// through Color.FromName.
        /// </summary>
        public Color? colourValue(List<String> line, int selection_id, Color default_color)
        {

            if (selection_id < line.Count)
            {
                String value = line[selection_id];
                Color? res = System.Drawing.Color.FromName(value);
                return res;
            }
            else
            {
                return default_color;
            }
        }

        /// <summary>
        /// Parses with the invariant culture, so "2.5" gives 2.5 whatever the machine's locale;
        /// blank or unparsable text gives null.
        /// </summary>
        public static double? ToDouble(string s)
        {
            if (s.Trim() == "")
                return null;
            try
            {
                return double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gives null for blank text or when Convert.ToInt64 fails after '.' and ',' are rewritten
        /// to the current decimal separator.
        /// </summary>
        public static Int64? ToLong(string s)
        {
            if (s.Trim() == "")
                return null;
            try
            {
                s = s.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                s = s.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

                return (Int64)(Convert.ToInt64(s));

            }
            catch
            {
                return null;
            }
        }


    } // CSVReader
}
