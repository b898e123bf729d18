/*
 * Overlays a source CoreTemp structure onto a destination one in place. The language is copied,
 * then dialogs, strings and menus are each matched against source entries and overwritten; dialogs
 * recurse into their controls and menus into their submenus. Only entries already in the
 * destination are touched, and source entries with no match are dropped. Every destination entry
 * is compared with every source entry, so when several source entries match, the last one wins.
 */
using System;
using System.Collections.Generic;

namespace CoreTempTranslator.ObjectModel
{
    /// <summary>
    /// Merges two CoreTemp structures eachother into one by overriding values.
    /// </summary>
    /// 
    internal class Merger
    {
        /// <summary>
        /// Merges the specified i_source.
        /// </summary>
        /// <param name="io_Destination">The output structure. After merge operation, this structure will contain the merged result.</param>
        /// <param name="i_Source">The source structure that will be merged.</param>
        /// <returns>True if success, false if any error during merge.</returns>
        public bool Merge(CoreTemp io_Destination, CoreTemp i_Source)
        {
            // Collects the three section merges with &=. With the helpers as shown, each one
            // returns true, so Merge returns true.
            Boolean result = true;

            // Language is overwritten unconditionally, before any section is merged.
            io_Destination.Language = i_Source.Language;

            result &= mergeDialogs(io_Destination.Dialogs, i_Source.Dialogs);
            result &= mergeStrings(io_Destination.Strings, i_Source.Strings);
            result &= mergeMenus(io_Destination.Menus, i_Source.Menus);

            return result;
        }

        private bool mergeMenus(List<CoreTempMenu> io_Destination, List<CoreTempMenu> i_Source)
        {
            Boolean result = true;

            for (int i = 0; i < io_Destination.Count; i++)
            {
                for (int j = 0; j < i_Source.Count; j++)
                {
                    // A non-negative destination Id selects matching by Id and also copies IdName.
                    // A negative Id falls back to matching by IdName, which then needs no copying.
                    // Example: a destination menu with Id -1 and IdName "X" matches any source
                    // menu whose IdName is "X", whatever its Id.
                    if (io_Destination[i].Id >= 0)
                    {
                        if (io_Destination[i].Id == i_Source[j].Id)
                        {
                            io_Destination[i].IdName = i_Source[j].IdName;

                            // This is a plain assignment, not &=, so the value kept comes from the
                            // last matching submenu merge.
                            result = mergeSubMenus(io_Destination[i].SubMenus, i_Source[j].SubMenus);
                        }
                    }
                    else
                    {
                        if (io_Destination[i].IdName == i_Source[j].IdName)
                        {
                            result = mergeSubMenus(io_Destination[i].SubMenus, i_Source[j].SubMenus);
                        }
                    }
                }
            }

            return result;
        }

        private bool mergeSubMenus(List<CoreTempMenuSubMenu> io_Destination, List<CoreTempMenuSubMenu> i_Source)
        {
            Boolean result = true;

            for (int i = 0; i < io_Destination.Count; i++)
            {
                for (int j = 0; j < i_Source.Count; j++)
                {
                    // Uses the same Id-or-fallback rule as menus, but the fallback key is
                    // OriginalText. A match replaces the whole element, Id included, so later
                    // source entries are compared against the replaced element.
                    if (io_Destination[i].Id >= 0)
                    {
                        if (io_Destination[i].Id == i_Source[j].Id)
                        {
                            io_Destination[i] = i_Source[j];
                        }
                    }
                    else
                    {
                        if (io_Destination[i].OriginalText == i_Source[j].OriginalText)
                        {
                            io_Destination[i] = i_Source[j];
                        }
                    }
                }
            }

            return result;
        }

        private bool mergeStrings(List<CoreTempString> io_Destination, List<CoreTempString> i_Source)
        {
            Boolean result = true;

            for (int i = 0; i < io_Destination.Count; i++)
            {
                for (int j = 0; j < i_Source.Count; j++)
                {
                    // Strings match by Id only, with no negative-Id fallback, and a matched entry
                    // is replaced whole.
                    if (io_Destination[i].Id == i_Source[j].Id)
                    {
                        io_Destination[i] = i_Source[j];
                    }
                }
            }

            return result;
        }

        private bool mergeDialogs(List<CoreTempDialog> io_Destination, List<CoreTempDialog> i_Source)
        {
            Boolean result = true;

            for (int i = 0; i < io_Destination.Count; i++)
            {
                for (int j = 0; j < i_Source.Count; j++)
                {
                    if (io_Destination[i].Id == i_Source[j].Id)
                    {
                        // A dialog keeps its own object: only Caption and IdName are copied before
                        // its controls are merged, so other destination fields survive.
                        io_Destination[i].Caption = i_Source[j].Caption;
                        io_Destination[i].IdName = i_Source[j].IdName;

                        result = mergeControls(io_Destination[i].Controls, i_Source[j].Controls);
                    }
                }
            }

            return result;
        }

        private bool mergeControls(List<CoreTempDialogControl> io_Destination, List<CoreTempDialogControl> i_Source)
        {
            Boolean result = true;

            for (int i = 0; i < io_Destination.Count; i++)
            {
                for (int j = 0; j < i_Source.Count; j++)
                {
                    // Controls, like strings, match by Id only and are replaced whole.
                    if (io_Destination[i].Id == i_Source[j].Id)
                    {
                        io_Destination[i] = i_Source[j];
                    }
                }
            }

            return result;
        }
    }
}
