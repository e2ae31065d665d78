using System;
using System.Globalization;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Windows.Forms;
using Beldelix.Model;
using Xunit;

namespace App.Tests
{
    public class FileExportTests
    {
        /// <summary>
        /// Text of a template that is no token is written as it stands, quotes and backslashes
        /// included, once compiled over the parameters every export row gets.
        /// </summary>
        [Fact]
        public void TextThatIsNoTokenIsWrittenAsItStands()
        {
            const string text = "a \"b\" \\c;{x}";
            ParameterExpression[] parameters =
            {
                Expression.Parameter(typeof(CultureInfo), "culture"),
                Expression.Parameter(typeof(Tick), "tick"),
                Expression.Parameter(typeof(Bar), "bar"),
                Expression.Parameter(typeof(Symbol), "symbol"),
            };
            Delegate row = DynamicExpressionParser.ParseLambda(parameters, null, new TemplateToken(text).Expression).Compile();
            Assert.Equal(text, row.DynamicInvoke(CultureInfo.InvariantCulture, new Tick(), null, null));
        }

        [Fact]
        public void FieldButtonNamesItselfBeforeItsMenuOpens()
        {
            using (Form form = new Form())
            using (ContextMenuStrip menu = new ContextMenuStrip())
            {
                menu.Items.Add("field");
                ChoiceSelector selector = new ChoiceSelector { DropDownMenu = menu };
                form.Controls.Add(selector);
                int named = 0;
                bool openWhenNamed = false;
                selector.SelectionChanged += (s, e) => { named++; openWhenNamed = menu.Visible; };
                form.Show();
                selector.PerformClick();
                Assert.Equal(1, named);
                Assert.False(openWhenNamed);
                Assert.True(menu.Visible);
                menu.Close();
            }
        }
    }
}
