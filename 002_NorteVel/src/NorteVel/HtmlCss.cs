/*
 * Builds, as one string, the CSS style sheet that the report pages embed inside their style
 * element. Each Append adds one piece of a rule, so selectors, declarations and closing braces
 * must stay in this order or the sheet breaks. The method reads no state.
 */
using System.Text;
using evteRio;

namespace NorteVel
{
    class HtmlCss
    {
        /// <summary>
        /// Builds a fresh string on every call, with nothing cached, so an edit here shows up on
        /// the next page that writes the style element.
        /// </summary>
        public static string getCSS_forReport()
        {
            StringBuilder sbHTMLCode = new StringBuilder();
            // Zeroes the default margins and padding browsers give these block elements, so the
            // report layout starts from a flush edge.
            sbHTMLCode.Append("html, body, form, fieldset, h1, h2, h3, h4, h5, h6, p, pre, blockquote, ul, ol, dl, address {\n");
            sbHTMLCode.Append("\tmargin:0;\n");
            sbHTMLCode.Append("\tpadding:0;\n");
            sbHTMLCode.Append("\t\t}\n");
            // This rule declares background twice; in CSS the later flat #EEEEEE replaces the
            // image background declared first in the same rule.
            sbHTMLCode.Append("body {\n");
            sbHTMLCode.Append("\tbackground: #fff url(graphics/bg-body.gif) repeat-x;\n");
            sbHTMLCode.Append("\tfont:'Arial';\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("margin:0 auto; ");
            sbHTMLCode.Append("background:#EEEEEE;");
            sbHTMLCode.Append("\t}\n");
            sbHTMLCode.Append("p {\n");
            sbHTMLCode.Append("\ttext-align:center;\n");
            sbHTMLCode.Append("\t}\t\n");
            // Links keep the same red whether visited or not. Only unvisited links get the dotted
            // bottom border, and hover or focus makes it solid with a brighter red.
            sbHTMLCode.Append("a:link {\n");
            sbHTMLCode.Append("\tcolor:#d42945;\n");
            sbHTMLCode.Append("\ttext-decoration:none;\n");
            sbHTMLCode.Append("\tborder-bottom:1px dotted #808080;\n");
            sbHTMLCode.Append("\tfont-size:10px;}\t\n");
            sbHTMLCode.Append("a:visited {\n");
            sbHTMLCode.Append("\tcolor:#d42945;\n");
            sbHTMLCode.Append("\tborder-bottom:none;\n");
            sbHTMLCode.Append("\ttext-decoration:none;\n");
            sbHTMLCode.Append("\tfont-size:10px;}\t\n");
            sbHTMLCode.Append("a:hover,\n");
            sbHTMLCode.Append("a:focus {\n");
            sbHTMLCode.Append("\tcolor:#f03b58;\n");
            sbHTMLCode.Append("\tborder-bottom:1px solid #808080;\n");
            sbHTMLCode.Append("\ttext-decoration:none;\n");
            sbHTMLCode.Append("\t}\n");
            // Links inside tables drop that border, so report cells show no underline under their
            // links.
            sbHTMLCode.Append("table a,\n");
            sbHTMLCode.Append("table a:link,\n");
            sbHTMLCode.Append("table a:visited {\n");
            sbHTMLCode.Append("\tborder:none;\n");
            sbHTMLCode.Append("\t}\t\n");
            sbHTMLCode.Append("img {\n");
            sbHTMLCode.Append("\tborder:1;\n");
            sbHTMLCode.Append("\tmargin-top:.1em;\n");
            sbHTMLCode.Append("\t}\t\n");
            // Tables span the full width and collapse borders, so the borders of adjoining td and
            // th cells merge into one 1px line instead of doubling.
            sbHTMLCode.Append("table {\n");
            sbHTMLCode.Append("\twidth:100%;\n");
            sbHTMLCode.Append("\tborder-top:1px solid #808080;\n");
            sbHTMLCode.Append("\tborder-right:0px solid #808080;\n");
            sbHTMLCode.Append("\tborder-left:0px solid #808080;\n");
            sbHTMLCode.Append("\tmargin:1px;\n");
            sbHTMLCode.Append("\t\tborder-collapse:collapse;\n");
            sbHTMLCode.Append("\t}\n");
            sbHTMLCode.Append("caption {\n");
            sbHTMLCode.Append("\tcolor: #778899;\n");
            sbHTMLCode.Append("\tfont-size:10px;\n");
            sbHTMLCode.Append("    font-weight: bold;\n");
            sbHTMLCode.Append("\t\tletter-spacing:.1em;\n");
            sbHTMLCode.Append("\t\tmargin:1em 0 0 0;\n");
            sbHTMLCode.Append("\t\tpadding:0;\n");
            sbHTMLCode.Append("\t\tcaption-side:top;\n");
            sbHTMLCode.Append("\t\ttext-align:center;\n");
            sbHTMLCode.Append("\t}\t\n");
            // Rows with the odd class get a tinted background. Cells with the column1 class get a
            // slightly different tint, and in odd rows the more specific selector below picks its
            // own shade.
            sbHTMLCode.Append("tr.odd td\t{\n");
            sbHTMLCode.Append("\tbackground:#f7fbff\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("\t}\n");
            sbHTMLCode.Append("tr.odd .column1\t{\n");
            sbHTMLCode.Append("\tbackground:#f4f9fe;\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("\t}\t\n");
            sbHTMLCode.Append(".column1\t{\n");
            sbHTMLCode.Append("\tbackground:#f9fcfe;\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("\t}\n");
            // Data cells are centred with no padding, while th cells below are left-aligned with
            // padding and a left border; the thead and tfoot rules then re-centre header and
            // footer cells.
            sbHTMLCode.Append("td {\n");
            sbHTMLCode.Append("\tcolor:#678197;\n");
            sbHTMLCode.Append("\tborder-bottom:1px solid #808080;\n");
            sbHTMLCode.Append("\tborder-left:0px solid #808080;\n");
            sbHTMLCode.Append("\tpadding:.0em .0em;\n");
            sbHTMLCode.Append("\ttext-align:center;\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("\t}\t\t\n");
            sbHTMLCode.Append("th {\n");
            sbHTMLCode.Append("\tfont-weight:normal;\n");
            sbHTMLCode.Append("\tcolor: #678197;\n");
            sbHTMLCode.Append("\ttext-align:left;\n");
            sbHTMLCode.Append("\tborder-bottom: 1px solid #808080;\n");
            sbHTMLCode.Append("\tborder-left:1px solid #808080;\n");
            sbHTMLCode.Append("\tpadding:.3em .1em;\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("\t}\t\t\n");
            sbHTMLCode.Append("thead th {\n");
            sbHTMLCode.Append("\tbackground:#f4f9fe;\n");
            sbHTMLCode.Append("\ttext-align:center;\n");
            sbHTMLCode.Append("    font-weight: bold;\n");
            sbHTMLCode.Append("\tcolor:#66a3d3\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("\t}\t\n");
            sbHTMLCode.Append("tfoot th {\n");
            sbHTMLCode.Append("\ttext-align:center;\n");
            sbHTMLCode.Append("\tbackground:#f4f9fe;\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("\t}\t\n");
            // Inside footer cells, strong text is bold blue and em text is bold red but upright,
            // because font-style normal cancels the default italic.
            sbHTMLCode.Append("tfoot th strong {\n");
            sbHTMLCode.Append("    font-weight: bold;\n");
            sbHTMLCode.Append("\tmargin:.5em .5em .5em 0;\n");
            sbHTMLCode.Append("\tcolor:#66a3d3;\n");
            sbHTMLCode.Append("    font-size:10px;\n");
            sbHTMLCode.Append("\t\t}\t\n");
            sbHTMLCode.Append("tfoot th em {\n");
            sbHTMLCode.Append("\tcolor:#f03b58;\n");
            sbHTMLCode.Append("\tfont-weight: bold;\n");
            sbHTMLCode.Append("\tfont-size: 10px;\n");
            sbHTMLCode.Append("\tfont-style: normal;\n");
            sbHTMLCode.Append("\t}\t\n");
            // At 16px, the summary class is the one rule larger than the 10px used for text
            // elsewhere.
            sbHTMLCode.Append(".summary {\n");
            sbHTMLCode.Append("    font-size: 16px;\n");
            sbHTMLCode.Append("}\n");
            //Page Break Start
            sbHTMLCode.Append(".pagebreak {\n");
            sbHTMLCode.Append("    page-break-before: always;\n");
            sbHTMLCode.Append("}");
            //Page Break End

            return sbHTMLCode.ToString();
        }
    }
}
