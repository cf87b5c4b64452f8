using JalvoLix;
using Xunit;

// 115 JalvoLix, the data object list, called as its users call it: through the coclass
// interfaces (new DOList()), with the COM forms of the calls (ref arguments, some left out).
public class JalvoLixTests
{
    // 013/080/180 SupportedAgencies: rows "N", routing agency, code, PorF; find the row of an
    // agency by column 2, stepping on from Index + 1 until PorF (column 4) matches.
    [Fact]
    public void AgencyList_FilledAndSearched_StepsThroughMatches()
    {
        DOList list = new DOList();
        int columns = 3;
        list.Columns.QuickColumns(ref columns);
        string key = string.Empty;
        object[] row = { "N", "AGY1", "T1", "P" };
        list.ListItems.Add(ref key, ref row);
        list.ListItems.Add("", "N", "AGY2", "T2", "P");
        list.ListItems.Add(string.Empty, new object[] { "N", "AGY1", "C9", "F" });

        DOItem item = list.ListItems.FindItem("AGY1", ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 2);
        Assert.Equal(1, item.Index);
        Assert.Equal("P", item.get_SubItem(4));
        item = list.ListItems.FindItem("AGY1", ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, item.Index + 1, 2);
        Assert.Equal(3, item.Index);
        Assert.Equal("F", item.get_SubItem(4));
        Assert.Null(list.ListItems.FindItem("AGY1", ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, item.Index + 1, 2));
        Assert.Null(list.ListItems.FindItem("T1", ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 2));
        Assert.Equal(3, list.ListItems.Count);
    }

    // 039/075/107/114/177 ZalveroUserList: the user list arrives MSG-delimited and is imported
    // into a 14-column list; users are found by ID1 (column 3), else ID2 (column 4), and their
    // header column (14) is read. 080 saves and reloads its lists the same way.
    [Fact]
    public void UserList_ExportedAndImportedAsMsg_IsSearchedById()
    {
        DOList sent = new DOList();
        sent.Columns.QuickColumns(14);
        sent.ListItems.Add("", "C", "S", "LOGON1", "USER1", "U1", "DEV1", "AGY", "ORI1", "", "", "", "", "", "H1@H2");
        sent.ListItems.Add("", "C", "S", "LOGON2", "USER2", "U2", "DEV2", "AGY", "ORI2");
        ENUM_DOLIST_EXPORT_METHOD method = ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited;
        bool removeCrLf = false, header = false;
        int delimiter = 1, stopAt = 0;
        string message = sent.Export(ref method, ref removeCrLf, ref delimiter, ref stopAt, ref header);
        Assert.DoesNotContain("\r\n", message);

        DOList users = new DOList();
        int numLoggedOnUsers = 14;
        users.Columns.QuickColumns(ref numLoggedOnUsers);
        Assert.True(users.Import(ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, message));
        Assert.True(users.Import(ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, message));

        Assert.Equal(2, users.ListItems.Count);
        Assert.Null(users.ListItems.FindItem("USER1", ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 3));
        DOItem user = users.ListItems.FindItem("USER1", ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 4);
        Assert.Equal("H1@H2", user.get_SubItem(14));
        Assert.Equal("", users.ListItems.FindItem("DEV2", ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 6).get_SubItem(14));
    }

    // 123/180 chat user list reply: items built one by one (as the ZalveroDoListHelper.BuildDoItem
    // of 039/107/114/177 does), added as they are, and sent MSG-delimited.
    [Fact]
    public void ChatUsers_BuiltItemByItem_ExportAsOneMsgRecordEach()
    {
        DOList list = new DOList();
        int count = 2;
        list.Columns.QuickColumns(ref count);
        foreach (string id in new[] { "U1", "U2" })
        {
            DOItem item = new DOItem();
            string key = string.Empty, value = id;
            item.set_SubItemCount(ref count);
            item.set_Key(ref key);
            int index = 1;
            item.set_SubItem(ref index, ref value);
            index = 2;
            value = id + " desc";
            item.set_SubItem(ref index, ref value);
            list.ListItems.AddExistingItem(ref item, 0, 0);
        }
        Assert.Equal("U1|U1 desc\u0001U2|U2 desc", list.Export(ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited));
    }

    [Fact]
    public void Sort_OrdersByColumnBothWays()
    {
        DOList list = new DOList();
        list.Columns.QuickColumns(2);
        list.ListItems.Add("k1", "b", "2");
        list.ListItems.Add("k2", "C", "1");
        list.ListItems.Add("k3", "a", "3");
        int sorted = 0;
        list.DoSortProgress += () => sorted++;

        list.Sort(1, ENUM_DOLIST_SORT_ORDER.ensoAscending);
        Assert.Equal("a|3\r\nb|2\r\nC|1", list.Export(ENUM_DOLIST_EXPORT_METHOD.enemPIPEDelimited));
        list.Sort(0, ENUM_DOLIST_SORT_ORDER.ensoDescending);
        Assert.Equal("k3,k2,k1", string.Join(",", new[] { list.ListItems[1].get_Key(), list.ListItems[2].get_Key(), list.ListItems[3].get_Key() }));
        Assert.Equal(2, sorted);
        Assert.Equal(3, list.ListItems.FindItem("k1", ENUM_DOITEMS_SEARCH_METHOD.ensmKey).Index);
    }

    // ASCII is written only; PIPE and XML come back as they went out (XML with key and check).
    [Fact]
    public void OtherFormats_ExportAndImport()
    {
        DOList list = new DOList();
        list.Columns.QuickColumns(2);
        list.ListItems.Add("k1", "a", "b");
        DOItem second = list.ListItems.Add("k2", "c", "");
        second.set_Checked(true);
        Assert.Equal("\"a\",\"b\"\r\n\"c\",\"\"", list.Export(ENUM_DOLIST_EXPORT_METHOD.enemASCIIDelimited));

        DOList pipe = new DOList();
        Assert.True(pipe.Import(ENUM_DOLIST_IMPORT_METHOD.enimPIPEDelimited, list.Export(ENUM_DOLIST_EXPORT_METHOD.enemPIPEDelimited)));
        Assert.Equal("a|b\r\nc|", pipe.Export(ENUM_DOLIST_EXPORT_METHOD.enemPIPEDelimited));

        DOList xml = new DOList();
        Assert.True(xml.Import(ENUM_DOLIST_IMPORT_METHOD.enimXMLDoc, list.Export(ENUM_DOLIST_EXPORT_METHOD.enemXMLDoc)));
        Assert.Equal("k2", xml.ListItems[2].get_Key());
        Assert.True(xml.ListItems[2].get_Checked());
        Assert.Equal("c", xml.ListItems[2].get_SubItem(1));
        Assert.Equal(1, xml.GetCheckedItems().ListItems.Count);
    }
}
