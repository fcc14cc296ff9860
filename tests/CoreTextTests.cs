using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

/// <summary>The core file and text helpers: copy/move of files and the text-file writers.</summary>
public class CoreTextTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "coretext-" + Guid.NewGuid().ToString("N"));

    public CoreTextTests()
    {
        Directory.CreateDirectory(root);
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    private string NewFile(string name, string text)
    {
        string path = Path.Combine(root, name);
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void FileHelperMovesIntoNewFolderAndKeepsAnExistingTarget()
    {
        string source = NewFile("a.txt", "one");
        string target = Path.Combine(root, "new", "deeper", "a.txt");
        Assert.True(FileTools.FileHelper.RemoveFolderContents(source, target, true, false, "move: "));
        Assert.False(File.Exists(source));
        Assert.Equal("one", File.ReadAllText(target));

        string other = NewFile("b.txt", "two");
        Assert.False(FileTools.FileHelper.RemoveFolderContents(other, target, false, false, "copy: "));
        Assert.Equal("one", File.ReadAllText(target));
        Assert.True(FileTools.FileHelper.RemoveFolderContents(other, target, false, true, "copy: "));
        Assert.Equal("two", File.ReadAllText(target));
    }

    [Fact]
    public void FileToolsCopiesIntoNewFolderAndOverwritesOnlyWhenAsked()
    {
        string source = NewFile("c.txt", "three");
        string target = Path.Combine(root, "out", "c.txt");
        Assert.True(FileUtilities.FileTools.TryReplaceInFile(source, target, false, false, "copy: "));
        Assert.Equal("three", File.ReadAllText(target));
        File.WriteAllText(source, "four");
        Assert.False(FileUtilities.FileTools.TryReplaceInFile(source, target, false, false, "copy: "));
        Assert.True(FileUtilities.FileTools.TryReplaceInFile(source, target, false, true, "copy: "));
        Assert.Equal("four", File.ReadAllText(target));
        Assert.True(File.Exists(source));
    }

    [Fact]
    public void TextFileHelperAppendsLinesInANewFolder()
    {
        string path = Path.Combine(root, "log", "lines.txt");
        Assert.True(ValueComparison.TextFileHelper.WriteLines(path, new List<string> { "a", "b" }, null));
        Assert.True(ValueComparison.TextFileHelper.WriteText(path, "c"));
        Assert.Equal(new[] { "a", "b", "", "c" }, File.ReadAllLines(path));
    }

    [Fact]
    public void TextHelpers2AppendsLinesInANewFolder()
    {
        string path = Path.Combine(root, "log2", "lines.txt");
        Assert.True(TextFileTools.TextHelpers2.WriteLines(path, new List<string> { "a" }, null));
        Assert.True(TextFileTools.TextHelpers2.WriteText(path, "b"));
        Assert.Equal(new[] { "a", "", "b" }, File.ReadAllLines(path));
    }

    [Fact]
    public void LineReadersGiveAnExistingFileItsOwnLinesAndAMissingFileOneEmptyLine()
    {
        string path = NewFile("read.txt", "first\n\nthird\n");
        string[] lines = { "first", "", "third" };
        Assert.Equal("first", TextFileTools.TextHelpers2.ReadFirstLine(path, true));
        Assert.Equal(lines, TextFileTools.TextHelpers2.ReadAllLines(path, null, true));
        Assert.Equal(lines, ValueComparison.TextFileHelper.ReadLines(path, null, true));
        Assert.Equal(lines, new TextFileUtilities.FileTextHelpers().ReadLines(path, System.Text.Encoding.UTF8, true));
        Assert.Equal(lines, FileTextUtilities.FileHelper.ReadLines(path, System.Text.Encoding.UTF8, true));
        Assert.Equal(new[] { "first", "third" }, FileTextUtilities.FileHelper.ReadLines(path, System.Text.Encoding.UTF8, false));
        Assert.Equal(new[] { "" }, TextFileTools.TextHelpers2.ReadAllLines(Path.Combine(root, "none.txt"), null, false));
    }

    [Fact]
    public void MessageTemplatesPutsTheFlagTextInTheSecondSlot()
    {
        // Runs on the placeholder texts: slot markers S19448/S19458, true -> S24038, false -> S24044.
        Assert.Equal("x|S24038", TextFormatting.MessageTemplates.FormatPairFlagged("S19448|S19458", "x", true));
        Assert.Equal("S24044/S24038", TextFormatting.MessageTemplates.FormatWithFlags("S19448/S19458", false, true));
    }
}
