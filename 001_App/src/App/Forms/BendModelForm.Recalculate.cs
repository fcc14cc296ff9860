using MWj34lOJwiyRjJv5p8;
using System;
using System.Runtime.CompilerServices;
namespace App.Forms
{
    internal partial class BendModelForm : System.Windows.Forms.Form
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        void Recalculate(bool refresh)
        {
            var selectedText = (string)WJ9jqr9R3wlEil4yT7M(AllControls());
            if (exdPyA9cBibpL0GTSJP(reportCell) != null)
            {
                // Leave early when the grid's current value already equals the selected text, so
                // an unchanged selection does not clear or refill the report.
                if (XOpcKa9DEp99etvxCGf(exdPyA9cBibpL0GTSJP(reportCell).ToString(), selectedText)) return;
            }
            sOf1P59TWRmmYYtZolg(o7wORc9ulsXbfJu1cAj(reportCell));
            Fua1XK9SXOryHUdAP7x(reportCell, selectedText);
            lQXs7Z9QjMYLuSBWEGI(copyButton, false);
            // With exponentBox checked, every value comes from the entered fields. Otherwise the
            // values come from the lookup table.
            if (hmhEMy9Ilyop2OkGo9X(exponentBox))
            {
                JEIwilugL0 = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(footerLabel));
                RightMargin = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(cityBox));
                // TopMargin is the difference of two entered values, for example 40 - 10 = 30.
                TopMargin = RightMargin - JEIwilugL0;
                BottomMargin = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(activeCheckBox));
                if (UJXppa9ne9y4kJwAThs(activePanel))
                {
                    // Twice TopMargin is removed before dividing by BottomMargin plus 1.5 or plus
                    // 1. This is the inverse of the ColumnSpacing formula further down, so the two
                    // have to change together.
                    pyAwrkY6vx = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(inactivePanel)) - 2 * TopMargin;
                    if (hmhEMy9Ilyop2OkGo9X(cutterBody))
                        pyAwrkY6vx /= BottomMargin + 1.5;
                    else
                        pyAwrkY6vx /= BottomMargin + 1;
                }
                else
                {
                    pyAwrkY6vx = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(activePanel));
                }
            }
            else
            {
                double upper = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(filterTextBox));
                double lower = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(exportButton));
                double count = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(angleBox));
                double limit = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(betaBox));
                // Zero in angleBox makes step infinite or NaN, and that value then reaches
                // BottomMargin and the positions below.
                double step = (upper - lower) / count;
                var measurement = new Measurement(SecondTextValue());
                double factor = measurement.t8mDiass7c;
                double key = factor * upper;
                // Taking 0.001 off the key sends the first lookup just below factor * upper, so an
                // exact table entry at that value can still match.
                key -= 0.001;
                double searching = 1;
                double offset = 0;
                int attempts = 30;
                while (attempts > 0)
                {
                    var row = (System.Data.DataRow)BhoVAK96UufgsgglJTn(dataSource, CachedTable, QYCS5h9B8gV4y9KrXVB(39396), key);
                    if (row != null)
                    {
                        JEIwilugL0 = eTKrcw9Xs6487LV2wSH(FMPyPj9qKqDr2V7S71v(row, QYCS5h9B8gV4y9KrXVB(39406)));
                        TopMargin = eTKrcw9Xs6487LV2wSH(FMPyPj9qKqDr2V7S71v(row, QYCS5h9B8gV4y9KrXVB(39416)));
                        // Key is replaced with the value the matched row stores, so the next
                        // attempt and the key written to the report both use the table's value,
                        // not the computed one.
                        key = eTKrcw9Xs6487LV2wSH(FMPyPj9qKqDr2V7S71v(row, QYCS5h9B8gV4y9KrXVB(39396)));
                        ButtonWidth = eTKrcw9Xs6487LV2wSH(FMPyPj9qKqDr2V7S71v(row, QYCS5h9B8gV4y9KrXVB(39428)));
                        InputWidth = eTKrcw9Xs6487LV2wSH(FMPyPj9qKqDr2V7S71v(row, QYCS5h9B8gV4y9KrXVB(39440)));
                        offset = eTKrcw9Xs6487LV2wSH(FMPyPj9qKqDr2V7S71v(row, QYCS5h9B8gV4y9KrXVB(39456)));
                    }
                    double total = JEIwilugL0 + TopMargin;
                    // A row is accepted once JEIwilugL0 + TopMargin is no more than limit.
                    // Clearing attempts and searching ends the loop before the exit check below
                    // can fire.
                    if (total <= limit)
                    {
                        attempts = 0;
                        searching = 0;
                    }
                    // The loop stops with copyButton enabled and no results in two cases: the last
                    // of the 30 attempts finds no row whose two widths sum to at most limit, or
                    // key reaches 129361 while still searching.
                    if (attempts == 1 || (key == 129361 & searching == 1))
                    {
                        lQXs7Z9QjMYLuSBWEGI(copyButton, true);
                        return;
                    }
                    attempts--;
                }
                // BottomMargin is found from the row's InputWidth and step, then passed through
                // j25iKQ9G7xogtx0Iwiy before anything else uses it.
                BottomMargin = InputWidth / step;
                BottomMargin = j25iKQ9G7xogtx0Iwiy(BottomMargin);
                RightMargin = TopMargin + JEIwilugL0;
                double buttonOffset = ButtonWidth * BottomMargin / factor;
                double difference = TopMargin - JEIwilugL0;
                ColumnSpacing = hmhEMy9Ilyop2OkGo9X(cutterBody)
                    ? (BottomMargin + 1.5) * JEIwilugL0 + TopMargin * 2
                    : (BottomMargin + 1) * JEIwilugL0 + TopMargin * 2;
                double lowerShift = 0, upperShift = 0, lowerPosition = 0, upperPosition = 0;
                // An offset of zero from the table means no shift or position values are
                // calculated or reported.
                if (offset != 0)
                {
                    lowerShift = (lower - offset) / step;
                    upperShift = (upper - offset) / step;
                    // ColumnSpacing here holds the value computed above for this call, with the
                    // same formula that is applied again after the report rows are written.
                    lowerPosition = ColumnSpacing + lowerShift;
                    upperPosition = ColumnSpacing + upperShift;
                }
                LabelWidth = ColumnSpacing + buttonOffset;
                double gammaValue = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(gammaBox));
                if (gammaValue != 0)
                    pyAwrkY6vx = gammaValue + JEIwilugL0;
                else
                    pyAwrkY6vx = JEIwilugL0;
                // The ratio pyAwrkY6vx / (pi * TopMargin) goes through LvdIW49yllOaai3mbZb and is
                // then converted from radians to degrees.
                double angle = LvdIW49yllOaai3mbZb(pyAwrkY6vx / 3.141592653589793 / TopMargin);
                angle = angle * 180 / 3.141592653589793;
                Ql68M19rKkfImjNKj58(footerLabel, JEIwilugL0.ToString());
                Ql68M19rKkfImjNKj58(activeCheckBox, BottomMargin.ToString());
                Ql68M19rKkfImjNKj58(activePanel, pyAwrkY6vx.ToString());
                Ql68M19rKkfImjNKj58(inactivePanel, ColumnSpacing.ToString());
                Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39466), difference, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell);
                Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39490), BottomMargin, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell);
                Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39504), angle, QYCS5h9B8gV4y9KrXVB(39516) }, reportCell);
                Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39522), step, QYCS5h9B8gV4y9KrXVB(39538) }, reportCell);
                Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39550), LabelWidth, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell);
                Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39574), buttonOffset, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell);
                Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39600), key, QYCS5h9B8gV4y9KrXVB(39616) }, reportCell);
                if (offset != 0)
                {
                    Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39622), lowerPosition, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell);
                    Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39646), upperPosition, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell);
                    Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39670), lowerShift, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell);
                    Rmogkf97n4eVXCa6G5a(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39696), upperShift, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell);
                }
            }
            // The trailing 0 to 6 passed with each call give the position of these seven entries,
            // so their order must stay as it is.
            E2QKRG90mrISBlc7A4v(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39722), RightMargin, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell, 0);
            E2QKRG90mrISBlc7A4v(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39734), TopMargin, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell, 1);
            E2QKRG90mrISBlc7A4v(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39744), BottomMargin, QYCS5h9B8gV4y9KrXVB(14598) }, reportCell, 2);
            E2QKRG90mrISBlc7A4v(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39754), JEIwilugL0, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell, 3);
            E2QKRG90mrISBlc7A4v(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39768), pyAwrkY6vx, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell, 4);
            double arcLength;
            if (hmhEMy9Ilyop2OkGo9X(cutterBody))
            {
                // With cutterBody checked the pitch count gets 1.5 and a full circle of arc.
                // Otherwise it gets 1 and three quarters of a circle. For example, TopMargin 10
                // gives an arc of 62.83 or 47.12.
                ColumnSpacing = (BottomMargin + 1.5) * JEIwilugL0 + TopMargin * 2;
                arcLength = 6.283185307179586 * TopMargin;
            }
            else
            {
                ColumnSpacing = (BottomMargin + 1) * JEIwilugL0 + TopMargin * 2;
                arcLength = 6.283185307179586 * TopMargin * 0.75;
            }
            E2QKRG90mrISBlc7A4v(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39778), ColumnSpacing, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell, 5);
            // The total is pi * TopMargin * BottomMargin plus the arc. With TopMargin 10,
            // BottomMargin 5 and cutterBody checked this is 157.08 + 62.83 = 219.91.
            double totalLength = 3.141592653589793 * TopMargin * BottomMargin + arcLength;
            E2QKRG90mrISBlc7A4v(connectionManager, new object[] { QYCS5h9B8gV4y9KrXVB(39796), totalLength, QYCS5h9B8gV4y9KrXVB(39482) }, reportCell, 6);
            // The grid height is set to whatever yZpI6N9jLhwPmEdadGd returns plus 15.
            NOEMAZ9UogEgtr3IHtZ(reportCell, yZpI6N9jLhwPmEdadGd(connectionManager, reportCell, 0, 0) + 15);
            var rows = (System.Collections.IEnumerator)l32o8p9tifZLXm8wBDL(o7wORc9ulsXbfJu1cAj(reportCell));
            try
            {
                while (v5saV79hiJalme4kGdw(rows))
                {
                    var row = (System.Windows.Forms.DataGridViewRow)rMyXMr9gGbtL5pUN8vh(rows);
                    anxC4U9Zkag5gUpO9qt(connectionManager, okwEWU9FW9MAv0WeJtu(kMnQRl9oaEjJecniRB2(row), 1), 4);
                }
            }
            finally
            {
                // The enumerator is disposed only when it implements IDisposable, which matches
                // what foreach does.
                var disposable = rows as System.IDisposable;
                if (disposable != null)
                {
                    v0wnjh9MurGd63ACEx3(disposable);
                }
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        void OnCalculateClicked(object sender, EventArgs e)
        {
            double value = 0;
            // Recalculate runs first because the branches below read ColumnSpacing, JEIwilugL0 and
            // LabelWidth from the values it sets.
            Recalculate(false);
            if (UxQLPM91wYhnP0qq8je(Lv7nKi9dHVMd7H20jtB(OIOKO2oAOU)) != 0)
            {
                try
                {
                    value = CQJYYc9AaVg989aSRXM(Lv7nKi9dHVMd7H20jtB(OIOKO2oAOU));
                }
                catch
                {
                    // An unreadable entry in OIOKO2oAOU is cleared and value stays 0, so the size
                    // check below shows its warning.
                    Ql68M19rKkfImjNKj58(OIOKO2oAOU, "");
                }
            }
            else if (hmhEMy9Ilyop2OkGo9X(exponentBox))
            {
                value = ColumnSpacing + 4 * JEIwilugL0;
            }
            else
            {
                value = LabelWidth;
            }
            // Value has to be greater than ColumnSpacing + JEIwilugL0. Otherwise the user is shown
            // that minimum and the model is not rebuilt.
            if (value - JEIwilugL0 <= ColumnSpacing)
            {
                rnZ63c9PwvnVrKWFNZA(jNtpFy9a8u80JlXXA5g(QYCS5h9B8gV4y9KrXVB(39810), (ColumnSpacing + JEIwilugL0).ToString()),
                QYCS5h9B8gV4y9KrXVB(39834), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            Ql68M19rKkfImjNKj58(OIOKO2oAOU, value.ToString());
            // Same formula as in Recalculate, solved the other way round from the accepted value,
            // so that BuildModel gets a consistent pyAwrkY6vx.
            if (hmhEMy9Ilyop2OkGo9X(cutterBody))
                pyAwrkY6vx = (value - JEIwilugL0 - TopMargin * 2) / (BottomMargin + 1.5);
            else
                pyAwrkY6vx = (value - JEIwilugL0 - TopMargin * 2) / (BottomMargin + 1);
            BuildModel();
        }
    }
}
