/*
 * Tests for GarverenDocument, which reads a server reply in XML. A Result element gives Message,
 * Code and ClassName, and a single Value element gives a DataTable. RecordCnt, PageSize, Array and
 * Item give numbers, a list and a text. Each test builds a document from a literal string and
 * checks what its properties hold, including when an element is missing, repeated or not in the
 * expected form.
 */
using System;
using System.Linq;
using LegatoVDI_Web.Common;
using Xunit;

public class GarverenDocumentTests
{
    [Fact]
    public void ARefusalGivesItsMessageCodeAndClass()
    {
        GarverenDocument document = new GarverenDocument("<D><Result Class=\"C\" Method=\"M\"><Code>9999</Code><Message><![CDATA[no <such> user]]></Message></Result></D>");

        // The message keeps the CDATA text as written, angle brackets included. The Class
        // attribute becomes ClassName, and with no Value element Value is null.
        Assert.Equal(new object[] { "no <such> user", 9999, "C", null }, new object[] { document.Message, document.Code, document.ClassName, document.Value });
    }

    [Fact]
    public void ATableIsReadByPositionAndItsCellsFromCDataOrText()
    {
        // The Header elements name the columns in order. The first row's third Col has no header
        // and is dropped, and of the three Row elements only two become rows.
        GarverenDocument document = new GarverenDocument("<D><Value><Header>A</Header><Header>B</Header>"
            + "<Row><Col><![CDATA[a&b]]></Col><Col>plain</Col><Col>dropped</Col></Row><Row></Row><Row><Col/></Row></Value></D>");

        Assert.Null(document.Message);
        Assert.Equal(new[] { "A", "B" }, document.Value.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(2, document.Value.Rows.Count);
        // The CDATA cell keeps its ampersand as text. Missing or empty cells are DBNull, not empty
        // strings.
        Assert.Equal(new object[] { "a&b", "plain", DBNull.Value, DBNull.Value }, new[] { document.Value.Rows[0][0], document.Value.Rows[0][1], document.Value.Rows[1][0], document.Value.Rows[1][1] });
    }

    [Fact]
    public void ARepeatedOrMissingElementIsNotRead()
    {
        GarverenDocument document = new GarverenDocument("<D><Value/><Value/><Result><Message>not cdata</Message></Result></D>");

        // Two Value elements give no table, and a plain-text Message, not CDATA, gives null. With
        // no Code element, Code is 9999.
        Assert.Equal(new object[] { null, null, 9999 }, new object[] { document.Value, document.Message, document.Code });
    }

    [Fact]
    public void OnlyUnsignedDigitsAreNumbers()
    {
        // "-5" with its sign and " 7" with its leading space are not read as numbers, so both give
        // int.MinValue.
        Assert.Equal(new[] { 12, int.MinValue, int.MinValue }, new[] { "12", "-5", " 7" }.Select(text => new GarverenDocument("<D><RecordCnt>" + text + "</RecordCnt></D>").RecordCnt));
        // 3000000000 is above int.MaxValue (2147483647). Reading PageSize therefore throws
        // OverflowException from the constructor rather than giving int.MinValue.
        Assert.Throws<OverflowException>(() => new GarverenDocument("<D><PageSize>3000000000</PageSize></D>"));
    }

    [Fact]
    public void AnArrayDropsEmptyEntriesAndAnItemIsItsText()
    {
        GarverenDocument document = new GarverenDocument("<D><Array><List>a</List><List></List><List>b</List></Array><Item>x<b>y</b></Item></D>");

        // The empty List entry is left out, so the list holds only a and b.
        Assert.Equal(new[] { "a", "b" }, document.List);
        // Item takes the text of all its content, including the nested b element, so x and y join
        // as "xy".
        Assert.Equal("xy", document.Item);
    }
}
