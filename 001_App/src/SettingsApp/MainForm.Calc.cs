using System.Collections.Generic;

namespace SettingsApp
{
    internal partial class MainForm
    {
        /// <summary>
        /// Picks stock lengths (textBox1, comma-separated, largest first) that fit into the target length, each at most
        /// once; total gets their sum. Written from the form's helpers and its sibling tool SolidWorksToolbar.ProfileCutForm
        /// (BuildSequence).
        /// </summary>
        private string ComputeResult(double target, ref double total)
        {
            // The parsed list is kept until the stock text changes (ClearSamples).
            if (this.samples == null)
            {
                this.samples = new List<double>();
                string[] parts = (string[])SplitText(ReplaceText(GetControlText(this.textBox1), GetNewLine(), ""), new char[] { ',', '，' });
                for (int i = 0; i < parts.Length; i++)
                {
                    try
                    {
                        this.samples.Add(ParseDouble(parts[i]));
                    }
                    catch
                    {
                    }
                }
                SortSamples(this.samples);
                if (GetSampleCount(this.samples) > 0 && this.samples[0] < this.samples[GetSampleCount(this.samples) - 1])
                {
                    ReverseSamples(this.samples);
                }
            }
            if (GetSampleCount(this.samples) == 0 || target < this.samples[GetSampleCount(this.samples) - 1])
            {
                return (string)GetResourceString(58800);
            }
            string result = "";
            foreach (double length in this.samples)
            {
                if (length <= target && total + length <= target)
                {
                    total += length;
                    result = (string)ConcatThree(result, length.ToString(), GetResourceString(2890));
                }
            }
            return (string)TrimEndChars(result, new char[] { '+' });
        }

        /// <summary>Opens a bundled document with its program, or tells that it is missing.</summary>
        private static void OpenDocument(string path)
        {
            if (FileExists(path))
            {
                StartProcess(path);
            }
            else
            {
                ShowAlert(path);
            }
        }
    }
}
