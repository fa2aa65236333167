using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadaria.Utilities
{
  public class MessageLogger
  {
    private List<string> msgs= new List<string>();
    private int max_lines = 100;
    private int max_line_length = 100;

    public MessageLogger() {
      // how many message lines may be written to the info area of the Quadaria3D GH-UI
      max_lines = INIReader.Instance().asInt("maximum_info_lines", 100);
      // how many characters may be written to the info area of the Quadaria3D GH-UI in one line
      max_line_length = INIReader.Instance().asInt("maximum_info_line_length", 100);
    }

    /// <summary>
    /// Once max_lines entries are stored, later lines are silently dropped. A longer line is cut to
    /// max_line_length characters and "..." is added.
    /// </summary>
    public void add(string line) {
      if (msgs.Count < max_lines) {
        // chop line if it is too long
        if (line.Length <= max_line_length) {
          msgs.Add(line);
        } // if item too long
        else {
          msgs.Add(line.Substring(0, max_line_length) + "...");
        }
      } // if count less than max. no. of lines
    }

    /// <summary>
    /// Each line is added again through add, so this log's limits apply to it.
    /// </summary>
    public void add(MessageLogger other) {
      foreach (string l in other.msgs) {
        add(l);
      }
    }

    /// <summary>
    /// Nothing is added for an empty list.
    /// </summary>
    public void add(List<int> items, string message_singular, string message_plural) {

      if (items.Count == 1)
        add(message_singular + items[0].ToString());
      else if (items.Count > 1)
        add(message_plural + String.Join(",", items));
    }

    /// <summary>
    /// Appends to the last stored line without the length limit. It throws if the log is empty.
    /// </summary>
    public void addInSameLine(string line) {
      msgs[msgs.Count - 1] += line;
    }

    public string message() {
      // The notice is added only when the log is exactly full. It is appended to the stored lines
      // themselves.
      if (msgs.Count != max_lines) return String.Join("\n", msgs.ToArray());
      else {
        msgs.Add("...");
        msgs.Add("change 'maximum_info_lines' in 'quadaria.ini' to see more lines");
        msgs.Add("...");
        return String.Join("\n", msgs.ToArray());
      }
    }

    public bool hasMessage() {
      return msgs.Count != 0;
    }
  }
}
