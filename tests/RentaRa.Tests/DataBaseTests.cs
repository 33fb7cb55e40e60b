/*
 * Checks DataBase.SplitDataTable paging on seven numbered rows with pages of three: page 2 yields
 * 4, 5, 6, page 3 only the leftover 7, and page 4 nothing, so page numbers start at 1.
 */
using System.Data;
using System.Linq;
using Xunit;

namespace RentaRa.Tests
{
    public class DataBaseTests
    {
        [Fact]
        public void SplitDataTableReturnsTheAskedPage()
        {
            DataTable table = new DataTable();
            table.Columns.Add("n", typeof(int));
            for (int i = 1; i <= 7; i++)
            {
                table.Rows.Add(i);
            }
            Assert.Equal(new[] { 4, 5, 6 }, DataBase.SplitDataTable(table.Copy(), 3, 2).Rows.Cast<DataRow>().Select(r => (int)r["n"]));
            Assert.Equal(new[] { 7 }, DataBase.SplitDataTable(table.Copy(), 3, 3).Rows.Cast<DataRow>().Select(r => (int)r["n"]));
            Assert.Equal(0, DataBase.SplitDataTable(table, 3, 4).Rows.Count);
        }
    }
}
