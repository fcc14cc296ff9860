namespace BatchDrawingTool
{
    /// <summary>Sheet layout read from a drawing template: sheet scale, template (sheet format) name and sheet size.</summary>
    internal class ViewLayoutSettings
    {
        internal double Scale1 = 1, Scale2 = 1, Width, Height;
        internal string TemplateName = "";
    }
}
