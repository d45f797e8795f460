/*
 * Keeps drug groups and drugs in one static DataSet, which the static constructor loads from
 * Pharmacy.xml, the getters expose through live views and Commit saves.
 */
namespace DictionaryEditor
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;

    public class PharmacyDataProvider
    {
        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pharmacy.xml");

        private static readonly DataSet Data = new DataSet();

        static PharmacyDataProvider()
        {
            Data.Tables.Add("DrugGroup").Columns.Add("Id", typeof(int)).AutoIncrement = true;
            Data.Tables["DrugGroup"].Columns.Add("Name");
            Data.Tables.Add("Drug").Columns.Add("GroupId", typeof(int));
            Data.Tables["Drug"].Columns.Add("Name");
            // The columns are declared before ReadXml so that loaded values land in typed columns;
            // with no file, both tables start empty.
            if (File.Exists(FileName))
            {
                Data.ReadXml(FileName);
            }
        }

        public static DataView GetDrugGroups()
        {
            return Data.Tables["DrugGroup"].DefaultView;
        }

        public static DataView GetDrugs(string group)
        {
            // An empty group filters on false, so no rows show and none can be added; group "1"
            // gives the filter "GroupId = 1".
            DataView view = new DataView(Data.Tables["Drug"]) { RowFilter = group == "" ? "false" : "GroupId = " + group, AllowNew = group != "" };
            view.ListChanged += (sender, e) =>
            {
                // IsNew limits this to a row started by AddNew, which then takes its GroupId from
                // the group string.
                if (e.ListChangedType == ListChangedType.ItemAdded && view[e.NewIndex].IsNew)
                {
                    view[e.NewIndex]["GroupId"] = group;
                }
            };
            return view;
        }

        public static void Commit()
        {
            Data.WriteXml(FileName);
        }
    }
}
