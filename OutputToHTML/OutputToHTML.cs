/*
 * Builds pieces of an HTML report page and writes a finished page to a timestamped .htm file,
 * which it then opens in Internet Explorer. InitHTMLString returns the page header and opens a
 * table, and WriteToHTML returns one table per data set, with each entry cut down to its CN value
 * by RemvoeSpareData. The background image and the output folder both come from
 * m_ProgramGlobalPath, so set ProgramGlobalPath before calling these.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Net;


namespace OutputToHTML
{
    public static class OutputToHTML
    {
        /// <summary>
        /// Defaults to the executable's folder. It is the root for both Resources\Qgate.jpg and
        /// Resources\HTML.
        /// </summary>
        static string m_ProgramGlobalPath = Application.StartupPath;
        public static string ProgramGlobalPath
        {
            set { m_ProgramGlobalPath = value; }
        }

        public static string InitHTMLString()
        {
            string QryStr = @"<html><head><meta http-equiv=content-type content=text/html; charset=UTF-8>";
            QryStr += @"<title>שאילתא AD</title></head><body text=navy ";
            QryStr += @"style='background: url(" + m_ProgramGlobalPath + @"\Resources\Qgate.jpg) no-repeat'>";
            QryStr += "<center>";
            QryStr += @"<table border=3><tr>";
            return QryStr;
        }

        public static void CreateHTMLFile(string HTMLStr)
        {
            // The format of DateTime.Now.ToString() follows the current culture. Replacing '/', '
            // ' and ':' makes it usable as a file name, but two calls in the same second get the
            // same name, and File.Create overwrites the earlier file.
            string FileName = System.DateTime.Now.ToString();
            FileName = FileName.Replace('/', '-');
            FileName = FileName.Replace(' ', '_');
            FileName = FileName.Replace(':', '-');
            string HTMLFileName = m_ProgramGlobalPath + @"\Resources\HTML\" + FileName + ".htm";
            FileStream FS = File.Create(HTMLFileName);
            FS.Close();
            StreamWriter SW = new StreamWriter(HTMLFileName);
            SW.WriteLine(HTMLStr);
            SW.Close();
            Process.Start("IEXPLORE.EXE", HTMLFileName);
        }

        public static string WriteToHTML(List<string> ObjectData, string Data)
        {
            // The Data heading is inserted without encoding. Each entry is HTML-encoded and gets
            // its own row.
            string HTMLData = "<table border=3><tr>";
            HTMLData += "<td>" + Data + "</td>";
            HTMLData += "</tr>";
            foreach (string Obj in ObjectData)
            {
                string RemvoedData = RemvoeSpareData(Obj);
                HTMLData += "<tr><td>" + WebUtility.HtmlEncode(RemvoedData) + "</td></tr>";
            }
            HTMLData += "</table>";
            return HTMLData;
        }

        public static string RemvoeSpareData(string OData)
        {
            // The uppercase "CN=" is checked first, and lowercase only when it is absent. For
            // "CN=Smith,OU=Users", IdxStart is 3 and the first comma is at 8, so the result is
            // "Smith". With no comma, or a comma before CN=, IdxEnd is not positive and the string
            // is returned unchanged.
            if (OData.Contains("CN="))
            {
                int IdxStart = OData.IndexOf("CN=") + 3;
                int IdxEnd = (OData.IndexOf(',') - IdxStart);
                if (IdxStart > 0 && IdxEnd > 0)
                {
                    OData = OData.Substring(IdxStart, (OData.IndexOf(',') - IdxStart));
                }
            }
            else
                if (OData.Contains("cn="))
                {
                    int IdxStart = OData.IndexOf("cn=") + 3;
                    int IdxEnd = (OData.IndexOf(',') - IdxStart);
                    if (IdxStart > 0 && IdxEnd > 0)
                    {
                        OData = OData.Substring(IdxStart, (OData.IndexOf(',') - IdxStart));
                    }
                }
            return OData;
        }

    }
}
