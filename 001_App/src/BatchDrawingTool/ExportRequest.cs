namespace BatchDrawingTool
{
    /// <summary>A command to run after a drawing is built (a name, a caption, a target and whether it runs silently).</summary>
    internal class ExportRequest
    {
        internal string Name, Caption, Target;
        internal bool Silent;
        internal ExportRequest(string name, string caption, string target, bool silent) { Name = name; Caption = caption; Target = target; Silent = silent; }
    }
}
