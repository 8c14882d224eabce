/*
 * Callback type that produces a string from a row's source, number and data.
 */
using System;
using System.Windows.Forms;

namespace BradeVel.Drivers.BRAVOLIN
{
    public delegate String DataGridEventColumnEvent(CurrencyManager rowSource, int rowNum, object rowData);
}
