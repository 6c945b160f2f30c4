using System;
using System.Linq;
using CyviRelAPI;
using MivaLia;
using PRIVITOR.Utils;

namespace PRIVITOR
{
    /// <summary>
    /// Reads a view path of the REST API ("V5/L3/Y12") into the folder definitions of the vault,
    /// and the view settings that belong to the place it leads to.
    /// </summary>
    public static class FolderDefConverter
    {
        /// <summary>
        /// Each segment is a folder: "V&lt;view id&gt;", "Y&lt;traditional folder id&gt;", or a
        /// property folder "&lt;type letter&gt;&lt;value&gt;" (the letters of Helper.getViewPrefix,
        /// the value as TypedValueConverter writes it, escaped as one path part). An empty path or
        /// "/" is the vault root; a segment that starts with "_" names a place of the client that
        /// isn't a folder (as "_tempsearch") and adds none.
        /// </summary>
        public static FolderDefs ToFolderDefs(string path)
        {
            FolderDefs folderDefs = new FolderDefsClass();
            foreach (string segment in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (segment.StartsWith("_"))
                    continue;
                FolderDef folderDef = new FolderDefClass();
                string letter = segment.Substring(0, 1), value = segment.Substring(1);
                if (letter == "V")
                    folderDef.SetView(int.Parse(value));
                else if (letter == "Y")
                    folderDef.SetTraditionalFolder(int.Parse(value));
                else
                {
                    MFDataType dataType = Enum.GetValues(typeof(MFDataType)).Cast<MFDataType>().FirstOrDefault(t => Helper.getViewPrefix(t) == letter);
                    if (Helper.getViewPrefix(dataType) != letter)
                        throw new ArgumentException("The path segment \"" + segment + "\" is not a view or a folder.");
                    folderDef.SetPropertyFolder(TypedValueConverter.ToValue(TypedValueConverter.DecodeURIPart(value), dataType));
                }
                folderDefs.Add(-1, folderDef);
            }
            return folderDefs;
        }

        /// <summary>
        /// The settings of the place the folder definitions lead to: the ID its column and view-mode
        /// settings are kept under ("V&lt;id&gt;" of the innermost view, "_vaultroot" outside
        /// views), the grouping level its property folders come from (null when it lists no
        /// property folders) and that level's definition, the name of the property it groups by
        /// (empty when not grouped).
        /// </summary>
        public static void ExtractViewParametersFromFolderPath(LogicContext context, FolderDefs folderDefs, out string viewSettingsID,
            out ExpressionEx levelExpression, out string levelDefinition)
        {
            viewSettingsID = "_vaultroot";
            View view = null;
            int level = 0;
            foreach (FolderDef folderDef in folderDefs)
            {
                if (folderDef.FolderDefType == MFFolderDefType.MFFolderDefTypeViewFolder)
                {
                    view = context.Vault.ViewOperations.GetView(folderDef.View);
                    viewSettingsID = "V" + folderDef.View;
                    level = 0;
                }
                else if (folderDef.FolderDefType == MFFolderDefType.MFFolderDefTypePropertyFolder)
                    level++;
            }

            levelExpression = view != null && level < view.Levels.Count ? view.Levels[level + 1] : null;
            levelDefinition = levelExpression == null ? string.Empty
                : context.Vault.PropertyDefOperations.GetPropertyDef(levelExpression.Expression.DataPropertyValuePropertyDef).Name;
        }
    }
}
