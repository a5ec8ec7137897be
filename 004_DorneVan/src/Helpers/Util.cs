/*
 * Merges database tables into the saved list in place. A table that is already saved, as decided
 * by Equals, takes the database's name, and any other table is appended; the saved list itself is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorneVan.Helpers
{
    class Util
    {

        internal static List<DorneVan.Models.Table> MargeDBWithSavedTables(List<DorneVan.Models.Table> dbTables,List<DorneVan.Models.Table> savedTables)
        {
            foreach (var table in dbTables)
            {
                // Contains and First both use Table's Equals, so the merge matches tables by
                // whatever that method compares.
                if (savedTables.Contains(table))
                {
                    savedTables.First(x => x.Equals(table)).TableName = table.TableName;
                }
                else
                {
                    savedTables.Add(table);
                }
            }
            return savedTables;
        }
    }
}
