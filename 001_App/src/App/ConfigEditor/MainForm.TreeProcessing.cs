using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorksAutomation2;
using TreeNodeLoading;

namespace App.ConfigEditor
{
  internal partial class MainForm : Form
  {
    /// <summary>
    /// Walks the tree depth-first and returns the text collected from every processed node. Leaf
    /// nodes, and level-2 nodes even when they have children, open the file named by the current
    /// selection's label in SolidWorks. Each dimension listed in descriptionText is then checked,
    /// and those whose names need cleaning are renamed. Renames are applied to the model, the
    /// matching lookupContext columns and the row itself. Each processed node appends its rename
    /// count to the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string ProcessTreeNode(TreeNode c)
    {
      string result = "";
      // Children are handled before the node itself, so the result begins with every descendant's
      // report in tree order.
      if (GetNodeCount(GetChildNodes(c)) > 0)
      {
        IEnumerator childEnumerator = (IEnumerator) GetNodeEnumerator(GetChildNodes(c));
        try
        {
          while (MoveNextItem(childEnumerator))
          {
            TreeNode child = (TreeNode) GetCurrentItem(childEnumerator);
            result = (string) ConcatText(result, ProcessTreeNode(child));
          }
        }
        finally
        {
          IDisposable disposable = (object) childEnumerator as IDisposable;
          if (disposable != null)
          {
            DisposeEnumerator(disposable);
          }
        }
      }
      // A node that has children reports only its descendants, unless it sits at level 2.
      if (GetNodeCount(GetChildNodes(c)) != 0 && GetNodeLevel(c) != 2)
      {
        return result;
      }
      // The lines after these two calls read currentSelection's label and description, so these
      // two calls have to come first.
      SelectTreeNode(configTree, c);
      LoadNodeSettings(appSettings, c);
      // A missing file returns an empty string, which also drops the text already gathered from
      // this node's children.
      if (!FileExists(((TreeNodeInfo) currentSelection).label))
      {
        return "";
      }
      // These are the SolidWorks document-type values for a part (1) and an assembly (2), so
      // level-2 nodes open as assemblies.
      int openType = 1;
      if (GetNodeLevel(c) == 2)
      {
        openType = 2;
      }
      ModelDoc2 model = null;
      // An exception from OpenDoc is swallowed, which leaves model null so that the next check
      // returns an empty string.
      try
      {
        model = (ModelDoc2) ((ISldWorks) GetSharedInstance()).OpenDoc(((TreeNodeInfo) currentSelection).label, openType);
      }
      catch
      {
      }
      if (model == null)
      {
        return "";
      }
      int renamedCount = 0;
      IEnumerator rowEnumerator = (IEnumerator) GetRowEnumerator(GetRows(descriptionText));
      try
      {
        while (MoveNextItem(rowEnumerator))
        {
          DataRow row = (DataRow) GetCurrentItem(rowEnumerator);
          string fullName = GetRowValue(row, DecodeString(372)).ToString();
          string dimensionName = GetRowValue(row, DecodeString(398)).ToString();
          string originalName = dimensionName;
          if (IndexOfText(fullName, DecodeString(59540)) == -1 || ContainsText(fullName, DecodeString(59534)) || ContainsText(fullName, DecodeString(18112)))
          {
            continue;
          }
          // The full name is split at the first '@'. For example, "D1@Sketch1" gives base "D1" and
          // suffix "@Sketch1", and the suffix is reattached after a rename.
          string baseName = (string) SubstringTo(fullName, IndexOfChar(fullName, '@'));
          string suffix = (string) SubstringFrom(fullName, IndexOfChar(fullName, '@'));
          // Names of two characters or fewer that already equal the row's dimension name and
          // contain no underscore are left as they are.
          if (GetLength(baseName) <= 2 && TextEquals(baseName, dimensionName) && IndexOfChar(baseName, '_') == -1)
          {
            continue;
          }
          if (IsDbNullValue(baseName) && GetLength(baseName) >= 2)
          {
            continue;
          }
          // The count includes the current row, so a result of 2 or more means another row uses
          // the same dimension name, and that name is not touched.
          int matchCount = 0;
          IEnumerator matchEnumerator = (IEnumerator) GetRowEnumerator(GetRows(descriptionText));
          try
          {
            while (MoveNextItem(matchEnumerator))
            {
              DataRow otherRow = (DataRow) GetCurrentItem(matchEnumerator);
              if (TextEquals(GetRowValue(otherRow, DecodeString(398)).ToString(), dimensionName))
              {
                matchCount++;
              }
            }
          }
          finally
          {
            IDisposable disposable = (object) matchEnumerator as IDisposable;
            if (disposable != null)
            {
              DisposeEnumerator(disposable);
            }
          }
          if (matchCount >= 2)
          {
            continue;
          }
          // Parameter returns null when the model has no dimension with this full name, so rows
          // without a live dimension are skipped.
          SolidWorks.Interop.sldworks.Dimension dimension = (SolidWorks.Interop.sldworks.Dimension) model.Parameter(fullName);
          if (dimension == null)
          {
            continue;
          }
          bool needsRename = false;
          // A second character of 'm' under a different first character counts as a prefix. For
          // example, "Lm4" qualifies but "mm4" does not.
          bool hasUnitPrefix = GetLength(baseName) > 1 && GetCharAt(baseName, 0) != 'm' && GetCharAt(baseName, 1) == 'm';
          if (hasUnitPrefix)
          {
            needsRename = true;
          }
          string normalized = (string) GetNormalizedValue(baseName);
          if (GetLength(normalized) >= 3)
          {
            needsRename = true;
          }
          // Two identical characters in the normalized name trigger a rename, except for "11".
          if (GetLength(normalized) == 2 && GetCharAt(normalized, 0) == GetCharAt(normalized, 1) && GetCharAt(normalized, 0) != '1')
          {
            needsRename = true;
          }
          // An underscore counts only after the first position, while '*' counts anywhere. The
          // same pattern holds below for '/' and '-' against the other characters.
          bool hasUnderscore = IndexOfChar(baseName, '_') > 0 || IndexOfChar(baseName, '*') != -1;
          if (hasUnderscore)
          {
            needsRename = true;
          }
          bool hasSeparator = IndexOfChar(baseName, '/') > 0 || IndexOfChar(baseName, '+') != -1 || IndexOfChar(baseName, ' ') != -1 || IndexOfChar(baseName, '.') != -1;
          if (hasSeparator)
          {
            needsRename = true;
          }
          bool hasBracket = IndexOfChar(baseName, '-') > 0 || IndexOfChar(baseName, '(') != -1 || IndexOfChar(baseName, ')') != -1;
          if (hasBracket)
          {
            needsRename = true;
          }
          if (!needsRename)
          {
            // A clean base name whose row name still holds '_' changes only the column and the
            // row, not the SolidWorks dimension. It takes the first free suffix from 0 to 99, and
            // nothing changes if all 100 are taken.
            if (IndexOfChar(dimensionName, '_') != -1)
            {
              string trimmed = (string) ReplaceText(dimensionName, DecodeString(59534), "");
              trimmed = (string) GetDisplayValue(trimmed);
              for (int index = 0; index < 100; index++)
              {
                if (!ContainsColumn(GetColumns(lookupContext), ConcatText(trimmed, index.ToString())))
                {
                  SetDataColumnName(GetColumn(GetColumns(lookupContext), dimensionName), ConcatText(trimmed, index.ToString()));
                  SetRowValue(row, DecodeString(398), ConcatText(trimmed, index.ToString()));
                  renamedCount++;
                  break;
                }
              }
            }
          }
          else
          {
            // Each flag that was raised strips its own set of characters from the display form of
            // the base name.
            string cleaned = (string) GetDisplayValue(baseName);
            if (hasUnitPrefix)
            {
              cleaned = (string) ReplaceText(cleaned, DecodeString(320546), "");
            }
            if (hasUnderscore)
            {
              cleaned = (string) ReplaceText(ReplaceText(cleaned, DecodeString(59534), ""), DecodeString(86510), "");
            }
            if (hasSeparator)
            {
              cleaned = (string) ReplaceText(ReplaceText(ReplaceText(ReplaceText(cleaned, DecodeString(87832), ""), DecodeString(30242), ""), DecodeString(4592), ""), DecodeString(25578), "");
            }
            if (hasBracket)
            {
              cleaned = (string) ReplaceText(ReplaceText(ReplaceText(cleaned, DecodeString(9452), ""), DecodeString(9680), ""), DecodeString(74370), "");
            }
            string candidate = "";
            // Suffixes start at 2. A candidate is accepted only if it is unused both as a
            // lookupContext column and as a model parameter with the original '@' suffix. For
            // example, if "D2" is taken, "D3" is tried next.
            for (int index = 2; index < 100; index++)
            {
              candidate = (string) ConcatText(cleaned, index.ToString());
              if (!ContainsColumn(GetColumns(lookupContext), candidate))
              {
                SolidWorks.Interop.sldworks.Dimension existing = (SolidWorks.Interop.sldworks.Dimension) model.Parameter((string) ConcatText(candidate, suffix));
                if (existing == null)
                {
                  SetDataColumnName(GetColumn(GetColumns(lookupContext), originalName), candidate);
                  // A companion column named after the original plus a fixed ending is renamed
                  // along with it, so the pair stays matched.
                  if (ContainsColumn(GetColumns(lookupContext), ConcatText(originalName, DecodeString(4598))))
                  {
                    SetDataColumnName(GetColumn(GetColumns(lookupContext), ConcatText(originalName, DecodeString(4598))), ConcatText(candidate, DecodeString(4598)));
                  }
                  SetRowValue(row, DecodeString(398), candidate);
                  dimensionName = candidate;
                  break;
                }
              }
            }
            // The name is read back because SolidWorks may not accept the assignment. On success,
            // the full-name column gets the new name plus the suffix. Otherwise the row value and
            // the column name are set back.
            dimension.Name = dimensionName;
            if (TextEquals(dimension.Name, dimensionName))
            {
              SetRowValue(row, DecodeString(372), ConcatText(dimensionName, suffix));
              renamedCount++;
            }
            else
            {
              SetRowValue(row, DecodeString(398), originalName);
              SetDataColumnName(GetColumn(GetColumns(lookupContext), candidate), originalName);
            }
          }
        }
      }
      finally
      {
        IDisposable disposable = (object) rowEnumerator as IDisposable;
        if (disposable != null)
        {
          DisposeEnumerator(disposable);
        }
      }
      // The rename count is joined onto the accumulated text as this node's report.
      result = (string) JoinText(result, renamedCount.ToString(), DecodeString(9686));
      if (renamedCount > 0)
      {
        // These follow-up calls on the selection's description and the model run only when at
        // least one dimension was renamed.
        ApplyOption(((TreeNodeInfo) currentSelection).description, activeSheet, false);
        ApplyFlag(model, false);
      }
      ((ISldWorks) SolidWorksLauncher.SolidWorksApp).CloseDoc(model.GetTitle());
      // After the document is closed, the file's last-write time is set to a fixed timestamp,
      // whether or not anything changed.
      SetLastWriteTime(((TreeNodeInfo) currentSelection).label, new DateTime(2012, 1, 1, 10, 10, 30));
      return result;
    }

    /// <summary>
    /// Deletes every custom property at document level and in each configuration, and always
    /// returns an empty string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string ClearCustomProperties(ModelDoc2 c)
    {
      List<string> configurations = new List<string>();
      // An empty configuration name makes the SolidWorks API return the document-level custom
      // property manager.
      configurations.Add("");
      string[] configurationNames = (string[]) c.GetConfigurationNames();
      configurations.AddRange(configurationNames);
      foreach (string configuration in configurations)
      {
        CustomPropertyManager propertyManager = c.Extension.get_CustomPropertyManager(configuration);
        string[] propertyNames = (string[]) propertyManager.GetNames();
        // A configuration that has no properties is skipped.
        if (propertyNames == null)
        {
          continue;
        }
        foreach (string propertyName in propertyNames)
        {
          propertyManager.Delete(propertyName);
        }
      }
      return "";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleDocument(ModelDoc2 c)
    {
    }
  }
}
