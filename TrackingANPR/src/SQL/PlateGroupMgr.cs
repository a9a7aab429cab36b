/*
 * Runs static queries over the PlateGroup and Person tables that skip soft-deleted rows (isDeleted
 * other than '0'), plus a helper that turns list indices into group ids. Each query returns null,
 * or 0 for the count, when TGMTsqlite's LoadData returns null. The single-group lookups also
 * return null when no row matches; otherwise the first row is wrapped in a PlateGroup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TrackingANPR.SQL
{
    class PlateGroupMgr
    {       
        public static DataTable LoadGroup()
        {
            string sql = $"select * from PlateGroup where isDeleted='0'";
            var set = WelsaTro.TGMTsqlite.GetInstance().LoadData(sql);
            if (set == null)
                return null;
            
            DataTable table = set.Tables[0];
            return table;            
        }
        
        public static PlateGroup GetGroup(int groupId)
        {
            string sql = $"select * from PlateGroup where isDeleted='0' and id='" + groupId.ToString() + "'";
            var set = WelsaTro.TGMTsqlite.GetInstance().LoadData(sql);
            if (set == null)
                return null;
            
            DataTable table = set.Tables[0];
            if (table.Rows.Count == 0)
                return null;
            
            return new PlateGroup(table.Rows[0]);
        }

        public static PlateGroup FindGroup(string name)
        {
            // The name is quote-doubled the same way as PlateGroup's Escape. If several live
            // groups share the name, the first row returned wins.
            string sql = $"select * from PlateGroup where isDeleted='0' and name='" + name?.Replace("'", "''") + "'";
            var set = WelsaTro.TGMTsqlite.GetInstance().LoadData(sql);
            if (set == null)
                return null;            

            DataTable table = set.Tables[0];
            if (table.Rows.Count == 0)
                return null;

            return new PlateGroup(table.Rows[0]);
        }

        public static int CountTotalPersonOfGroup(int personGroupID)
        {
            string sql = $"SELECT COUNT(*) AS row_count FROM Person where isDeleted='0' and personGroup_id={personGroupID};";
            var set = WelsaTro.TGMTsqlite.GetInstance().LoadData(sql);
            if (set == null)
                return 0;

            DataTable table = set.Tables[0];
            if (table.Rows.Count == 0)
                return 0;

            // COUNT(*) yields one row whose first cell holds the count, e.g. "5" parses to 5.
            return int.Parse(table.Rows[0][0].ToString());
        }

        public static System.Collections.Generic.List<int> GetSelectedGroup(
            List<PlateGroup> _plateGroups,
            System.Collections.Generic.List<int> selectedIndices)
        {
            var selectedGroups = new System.Collections.Generic.List<int>();
            
            // Selecting as many indices as there are groups returns an empty list, so an empty
            // result covers both no selection and every group selected.
            if (_plateGroups.Count == selectedIndices.Count)
                return selectedGroups;  //tat ca group --> false all

            for (int i = 0; i < selectedIndices.Count; i++)
            {
                int index = selectedIndices[i];
                // Indices outside the list are skipped: with three groups and indices [0, 5], only
                // the first group's id is returned.
                if (index >= 0 && index < _plateGroups.Count)
                {
                    selectedGroups.Add(_plateGroups[index].id);
                }
            }

            return selectedGroups;
        }        
    }
}
