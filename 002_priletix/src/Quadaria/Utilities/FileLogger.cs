/*
 * Writes log lines to one file through a single shared instance created on first use, flushing
 * after each line so the file stays current. MethodIn and MethodOut bracket nested calls,
 * indenting the lines between them by two spaces per open level.
 */
using System;
using System.IO;

namespace Quadaria.Utilities
{
    public class FileLogger
    {
        static private FileLogger instance;
        private StreamWriter writer_;
        private int indent = 0;

        private FileLogger(string path)
        {
            // Passing false overwrites any existing file, so each run starts with an empty log.
            writer_ = new StreamWriter(path, false);
        }

        public static FileLogger Instance()
        {
            string logPath = @"C:/temp/quadaria3d.log";
            if (instance == null)
            {
                instance = new FileLogger(logPath);
            }
            return instance;
        }

        public void addLine(string line)
        {
            writer_.WriteLine(line);
            writer_.Flush();
        }

        public void MethodIn(string msg)
        {
            Instance().addLine((new String(' ', indent)) + msg);
            indent+=2;
        }

        public void MethodOut(string msg)
        {
            indent -= 2;
            // A MethodOut without a matching MethodIn resets the indent to zero, because new
            // String(' ', n) throws for a negative n.
            indent = indent<0?0:indent;
            Instance().addLine((new String(' ', indent)) + msg);
        }
    }
}
