/*
 * Checks the credit details panel for the "office" login: on load it shows that account's
 * overdraft and balance from the seed, and searching by a date range fills the grid with matching
 * rows or, when none match, shows a message and unbinds the grid.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static SmsPlusDesktop.Tests.Harness;

namespace SmsPlusDesktop.Tests
{
    public class CreditDetailsTests
    {
        [Fact]
        public void LoadShowsOverdraftAndBalanceAndSearchFindsTheRowsOfTheDates()
        {
            Run(h =>
            {
                CreditDetails credit = Open<CreditDetails>(h.LogIn("office", "office123"), "mnuCreditDetails");
                Assert.Equal("5.00", Field<Label>(credit, "lbloverdraftVal").Text);
                Assert.Equal("0.10", Field<Label>(credit, "lblBalVal").Text);

                DataGridView grid = Field<DataGridView>(credit, "dgCreditDetails");
                Field<DateTimePicker>(credit, "ddCreditFrom").Value = new DateTime(2026, 9, 1);
                Field<DateTimePicker>(credit, "ddCreditTo").Value = new DateTime(2026, 9, 30);
                Click(credit, "BtnSearchCredt");
                // The search binds a DataTable directly, so its row count is read from the data
                // source rather than from the grid rows.
                Assert.Single(((System.Data.DataTable)grid.DataSource).Rows);
                Assert.Equal("Balance (€)", grid.Columns[5].HeaderText);
                // The cell holds the balance as a preformatted string, so it compares equal to
                // "0.10" and not to a number.
                Assert.Equal("0.10", grid.Rows[0].Cells[5].Value);

                // Moving the start of the range one day later leaves no matching row.
                Field<DateTimePicker>(credit, "ddCreditFrom").Value = new DateTime(2026, 9, 2);
                Click(credit, "BtnSearchCredt");
                Assert.Equal("There are no Records to display!!!", h.LastMessage);
                // When nothing matches, the grid's DataSource is expected to be cleared to null,
                // not bound to an empty table.
                Assert.Null(grid.DataSource);
            });
        }
    }
}
