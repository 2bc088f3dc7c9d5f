// Stand-in: the WinForms suite's style builder, which can't be had. It only tells that it
// was started, and with which arguments, on its output and in VisualStyleBuilder.log beside it.
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        string line = "Style builder (placeholder) started with arguments: [" + string.Join(" ", args) + "]";
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VisualStyleBuilder.log"), line + Environment.NewLine);
    }
}
