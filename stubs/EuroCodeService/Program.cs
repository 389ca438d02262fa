// Plain stand-in of the EuroCode design web service, for running and testing the client here: not
// the real service. An HttpListener on loopback that takes the client's gzip-compressed, binary-
// serialized TClienttoServeClass, finds the beam and column design blocks of the STAAD output it
// holds, and answers with a TServertoClinetClass carrying the reports, in the same encoding.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using EuroCodeTalvorixES;

namespace EuroCodeService
{
    public class TDesignBlock
    {
        public string Kind;   // BEAM or COLUMN
        public string Number;
        public List<string> Lines = new List<string>();

        public IEnumerable<string> LinesWith(string aUnit)
        {
            return Lines.Where(l => l.IndexOf(aUnit, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8085/");
            listener.Start();
            Console.WriteLine("EuroCode design service stand-in listening on " + listener.Prefixes.First());
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    TClienttoServeClass request;
                    using (GZipStream zip = new GZipStream(context.Request.InputStream, CompressionMode.Decompress))
                    {
                        request = (TClienttoServeClass)new BinaryFormatter().Deserialize(zip);
                    }
                    using (GZipStream zip = new GZipStream(context.Response.OutputStream, CompressionMode.Compress))
                    {
                        new BinaryFormatter().Serialize(zip, Design(request));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    context.Response.StatusCode = 400;
                }
                context.Response.Close();
            }
        }

        /// <summary>Splits STAAD output into blocks, each from a BEAM NO. or COLUMN NO. heading to the next.</summary>
        public static List<TDesignBlock> FindBlocks(string aText)
        {
            List<TDesignBlock> blocks = new List<TDesignBlock>();
            foreach (string line in aText.Split('\n'))
            {
                Match heading = Regex.Match(line.Replace(" ", ""), @"(BEAM|COLUMN)NO\.(\d+)");
                if (heading.Success)
                {
                    blocks.Add(new TDesignBlock { Kind = heading.Groups[1].Value, Number = heading.Groups[2].Value });
                }
                if (blocks.Count > 0)
                {
                    blocks.Last().Lines.Add(line.TrimEnd('\r'));
                }
            }
            return blocks;
        }

        private static byte[] Report(string aTitle, IEnumerable<TDesignBlock> aBlocks, string aUnit)
        {
            StringBuilder html = new StringBuilder("<html><body><h3>" + aTitle + "</h3><table border=\"1\">");
            foreach (TDesignBlock block in aBlocks)
            {
                html.AppendFormat("<tr><td>{0}</td><td><pre>{1}</pre></td></tr>", block.Number,
                    WebUtility.HtmlEncode(string.Join("\n", block.LinesWith(aUnit))));
            }
            return Encoding.UTF8.GetBytes(html.Append("</table></body></html>").ToString());
        }

        public static TServertoClinetClass Design(TClienttoServeClass aRequest)
        {
            TServertoClinetClass reply = new TServertoClinetClass();
            List<TDesignBlock> blocks = FindBlocks(new string(aRequest.InputData));
            List<TDesignBlock> beams = blocks.Where(b => b.Kind == "BEAM").ToList();
            List<TDesignBlock> columns = blocks.Where(b => b.Kind == "COLUMN").ToList();
            string name = Path.Combine(Path.GetDirectoryName(aRequest.InputFileName),
                Path.GetFileNameWithoutExtension(aRequest.InputFileName));
            List<TDesignBlock> noTrack2 = beams.Where(b => !b.LinesWith("kN").Any()).ToList();

            if (blocks.Count == 0)
            {
                reply.IsError = true;
                reply.Responce = "The file " + aRequest.InputFileName + " holds no beam or column design results.";
                return reply;
            }

            if (beams.Count > 0)
            {
                // The helper list of beams without TRACK 2 output is sent only for a file with beams.
                reply.Track2RetFileName = name + "_Track2.txt";
                reply.Track2Missing = Encoding.UTF8.GetBytes(string.Concat(noTrack2.Select(b => b.Number + Environment.NewLine)));
                if (noTrack2.Count == beams.Count)
                {
                    reply.IsError = true;
                    reply.Responce = "No beam forces were found.^Run the design with TRACK 2 output for these beams:";
                    return reply;
                }
            }

            reply.BeamAstRetFileName = name + "_BeamAst.htm";
            reply.BeamForcesRetFileName = name + "_BeamForces.htm";
            reply.ColumnAstRetFileName = name + "_ColumnAst.htm";
            reply.ColumnForcesRetFileName = name + "_ColumnForces.htm";
            reply.BeamAst = Report("Beam Ast", beams, "mm2");
            reply.BeamForce = Report("Beam forces", beams, "kN");
            reply.ColumnAst = Report("Column Ast", columns, "mm2");
            reply.ColumnForce = Report("Column forces", columns, "kN");
            reply.Responce = string.Format("File: {0}^Beams: {1}^Columns: {2}", aRequest.InputFileName, beams.Count, columns.Count);
            return reply;
        }
    }
}
