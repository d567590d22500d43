/*
 * Builds the result table for a measurement test and renders it as HTML. process_step01 clears
 * aid04_test_result_line and fills it with one line per row of a caller-supplied query.
 * process_step02 then reads those lines back and, for each CSE_code and noise_code pair, writes
 * averages taken from the matching aid04_test rows. The two HTML methods only read
 * aid04_test_result_line, and get_html_master_line_report embeds the output of getHtmlSummary
 * ahead of a per-line detail table. Both steps gather their SQL in a list, send it in a single
 * DB_doCommandS call and return that call's result string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Data;

using evteRio ;


namespace NorteVel
{
    class aid04_test_report
    {
        /// <summary>
        /// strQry must return the columns CSE_code, noise_code, noise_name, PD_ms_input,
        /// QRSD_ms_input and QT_ms_input; each row becomes one result line.
        /// </summary>
        public static string process_step01( string strQry )
        {
            DataView dv = DBfunc.db_getDV(strQry);

            ArrayList lstCmd = new ArrayList();

            // The delete is first in the batch, so each run replaces the earlier lines rather than
            // adding to them.
            string qry = "delete from aid04_test_result_line " ;
            lstCmd.Add(qry);

            for (int i = 0; i < dv.Count; i++)
            {
                // The index and the sequence both count from 1 in query order, so the third row
                // gets 3 for each.
                string index_num = (i + 1).ToString() ;
                string CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                string noise_code = DBfunc.DBNull_str(dv[i]["noise_code"], "");
                string noise_name = DBfunc.DBNull_str(dv[i]["noise_name"], "");
                string PD_ms_input = DBfunc.DBNull_str(dv[i]["PD_ms_input"], "");
                string QRSD_ms_input = DBfunc.DBNull_str(dv[i]["QRSD_ms_input"], "");
                string QT_ms_input = DBfunc.DBNull_str(dv[i]["QT_ms_input"], "");
                string seq = (i + 1).ToString() ;


                qry = db_aid04_test_result_line.add(index_num, CSE_code, noise_code, noise_name, PD_ms_input, QRSD_ms_input, QT_ms_input, seq);
                lstCmd.Add(qry);
            }

            // The ArrayList is converted to string[] so all commands go in one batch call.
            string result = DBfunc.DB_doCommandS( (string[])lstCmd.ToArray(typeof(string)) );

            return result;
        }

        public static string process_step02()
        {
            // Lines are read in sequence order, and only aid04_test rows with record_line above
            // zero take part in the averages.
            DataView dv_line = DBfunc.db_getDV(" select * from aid04_test_result_line order by sequence ");
            DataView dv_master_child = DBfunc.db_getDV(" select * from aid04_test where record_line>0 order by sequence ");

            ArrayList lstCmd = new ArrayList();

            // The child view is refiltered for each line, so while the inner loop runs it holds
            // only that line's CSE_code and noise_code rows.
            for (int i = 0; i < dv_line.Count; i++)
            {
                string CSE_code = DBfunc.DBNull_str(dv_line[i]["CSE_code"], "");
                string noise_code = DBfunc.DBNull_str(dv_line[i]["noise_code"], "");
                // Single quotes are doubled so that values containing a quote stay inside the
                // RowFilter string literals.
                dv_master_child.RowFilter = " CSE_code='" + CSE_code.Replace("'", "''") + "' and noise_code='" + noise_code.Replace("'", "''") + "' ";

                decimal avg_PD_ms_input = 0;
                decimal count_PD_ms_input = 0;

                decimal avg_QRSD_ms_input = 0;
                decimal count_QRSD_ms_input = 0;

                decimal avg_QT_ms_input = 0;
                decimal count_QT_ms_input = 0;

                // Each measurement is averaged on its own, counting only rows where
                // general.IsNumeric accepts the value.
                for (int j = 0; j < dv_master_child.Count; j++)
                {
                    if (general.IsNumeric(DBfunc.DBNull_str(dv_master_child[j]["PD_ms_input"], "")))
                    {
                        avg_PD_ms_input += Convert.ToDecimal(DBfunc.DBNull_str(dv_master_child[j]["PD_ms_input"], ""));
                        count_PD_ms_input++;
                    }

                    if (general.IsNumeric(DBfunc.DBNull_str(dv_master_child[j]["QRSD_ms_input"], "")))
                    {
                        avg_QRSD_ms_input += Convert.ToDecimal(DBfunc.DBNull_str(dv_master_child[j]["QRSD_ms_input"], ""));
                        count_QRSD_ms_input++;
                    }

                    if (general.IsNumeric(DBfunc.DBNull_str(dv_master_child[j]["QT_ms_input"], "")))
                    {
                        avg_QT_ms_input += Convert.ToDecimal(DBfunc.DBNull_str(dv_master_child[j]["QT_ms_input"], ""));
                        count_QT_ms_input++;
                    }
                }


                string avg_PD_ms_input_str = "";
                string avg_QRSD_ms_input_str = "";
                string avg_QT_ms_input_str = "";


                // With no accepted value the average stays an empty string; e.g. PD values 100, a
                // non-numeric entry and 104 give 204 / 2 = 102.
                if (count_PD_ms_input > 0)
                {
                    avg_PD_ms_input = avg_PD_ms_input / count_PD_ms_input;
                    avg_PD_ms_input_str = avg_PD_ms_input.ToString();
                }

                if (count_QRSD_ms_input > 0)
                {
                    avg_QRSD_ms_input = avg_QRSD_ms_input / count_QRSD_ms_input;
                    avg_QRSD_ms_input_str = avg_QRSD_ms_input.ToString();
                }

                if (count_QT_ms_input > 0)
                {
                    avg_QT_ms_input = avg_QT_ms_input / count_QT_ms_input;
                    avg_QT_ms_input_str = avg_QT_ms_input.ToString();
                }

                // index_num, PD_ms_output and QRSD_ms_output all get the value that
                // general.eJetMicro_SystemVariable_null_string returns.
                string index_num = general.eJetMicro_SystemVariable_null_string();
                string PD_ms_output = general.eJetMicro_SystemVariable_null_string();
                string QRSD_ms_output = general.eJetMicro_SystemVariable_null_string();

                // One update is built per line, keyed by its CSE_code and noise_code and carrying
                // the three average strings.
                string qry = db_aid04_test_result_line.update( index_num, CSE_code, noise_code, PD_ms_output, avg_PD_ms_input_str, avg_QRSD_ms_input_str, avg_QT_ms_input_str, QRSD_ms_output );
                lstCmd.Add(qry);
            }

            string result = DBfunc.DB_doCommandS((string[])lstCmd.ToArray(typeof(string)));
            return result;
        }

        /// <summary>
        /// The summary has one row per measurement and noise type: the three measurements form the
        /// outer loop and the listed noise codes the inner one, so two noise codes give six rows.
        /// </summary>
        public static string getHtmlSummary(bool export_to_file)
        {
            StringBuilder strHTML = new StringBuilder();

            DataView dv_line = DBfunc.db_getDV(" select * from aid04_test_result_line  order by sequence ");
            // Only noise codes whose if_current_not_selected is 0 are listed, in sequence order.
            DataView dv_noise_code = DBfunc.db_getDV(" select * from noise_code where if_current_not_selected=0 order by sequence ");

            strHTML.Append("<table width='100%' border='1'>");
            strHTML.Append("<caption class='summary'>");
            // The caption shows the current testing name held in
            // CTS_CSE_HoldingCurrentSelectedValue.
            strHTML.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Summary");
            strHTML.Append("</caption>");

            strHTML.Append("<thead>");

            strHTML.Append("<tr class='odd'>"); //  row--start
            strHTML.Append("<td class='column1'>");
            strHTML.Append("Global Measurement");
            strHTML.Append("</td>");

            strHTML.Append("<th class='column1' scope='col'>");
            strHTML.Append("Type of added Noise");
            strHTML.Append("</th>");
            strHTML.Append("<th class='column1' scope='col'>");
            strHTML.Append("<b>Disclosed Differences</b><br/><b>Mean</b><br/>ms");
            strHTML.Append("</th>");
            strHTML.Append("<th class='column1' scope='col'>");
            strHTML.Append("<b>Disclosed Differences</b><br/><b>Standard Deviatio</b><br/>ms");
            strHTML.Append("</th>");
            strHTML.Append("</tr>"); //  row--end

            strHTML.Append("</thead>"); //header area end

            strHTML.Append("<tfoot>"); //body area start

            // i counts rows across all three measurements, so the striping runs on without a
            // break; with two noise codes, rows 2, 4 and 6 get class odd.
            int i = 0;
            for (int j = 0; j < 3; j++)
            {
                for (int k = 0; k < dv_noise_code.Count; k++)
                {
                    if (i % 2 == 1)
                    {
                        strHTML.Append("<tr class='odd'>"); //  row--start
                    }
                    else
                    {
                        strHTML.Append("<tr>"); //  row--start
                    }

                    string noise_code = "";
                    string field_name = "";
                    

                    // j picks the measurement. 0 is P-Duration from PD_ms_input, 1 is QRS-Duration
                    // from QRSD_ms_input and 2 is QT-interval from QT_ms_input; the three branches
                    // differ only in these.
                    switch (j)
                    {
                        case 0:
                            noise_code = DBfunc.DBNull_str(dv_noise_code[k]["noise_code"], "");
                            field_name = "PD_ms_input";
                            strHTML.Append("<th scope='row' class='column1' align='right' >");
                            strHTML.Append("P-Duration");
                            strHTML.Append("</th>");

                            strHTML.Append("<td align='right'>"); //  column--start
                            strHTML.Append(DBfunc.DBNull_str(dv_noise_code[k]["noise_name"], ""));
                            strHTML.Append("</td>"); //  column--end

                            // Each call to convert_dv_to_listDouble reapplies the noise filter to
                            // dv_line and builds a fresh list, so the count, average and deviation
                            // all read the same filtered values.
                            if (convert_dv_to_listDouble(dv_line, field_name, noise_code).Count > 0)
                            {
                                string avg_val = GetAverage(convert_dv_to_listDouble(dv_line, field_name, noise_code)).ToString();
                                string stdev_val = GetStandardDeviation(convert_dv_to_listDouble(dv_line, field_name, noise_code)).ToString();

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append(avg_val);
                                strHTML.Append("</td>"); //  column--end

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append(stdev_val);
                                strHTML.Append("</td>"); //  column--end
                            }
                            else
                            {
                                // When no line of this noise type has a numeric value, both the
                                // mean and the deviation cells show N/A.
                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append("N/A");
                                strHTML.Append("</td>"); //  column--end

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append("N/A");
                                strHTML.Append("</td>"); //  column--end
                            }

                            break;

                        case 1:
                            noise_code = DBfunc.DBNull_str(dv_noise_code[k]["noise_code"], "");
                            field_name = "QRSD_ms_input";
                            strHTML.Append("<th scope='row' class='column1' align='right' >");
                            strHTML.Append("QRS-Duration");
                            strHTML.Append("</th>");

                            strHTML.Append("<td align='right'>"); //  column--start
                            strHTML.Append(DBfunc.DBNull_str(dv_noise_code[k]["noise_name"], ""));
                            strHTML.Append("</td>"); //  column--end

                            if (convert_dv_to_listDouble(dv_line, field_name, noise_code).Count > 0)
                            {
                                string avg_val = GetAverage(convert_dv_to_listDouble(dv_line, field_name, noise_code)).ToString();
                                string stdev_val = GetStandardDeviation(convert_dv_to_listDouble(dv_line, field_name, noise_code)).ToString();

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append(avg_val);
                                strHTML.Append("</td>"); //  column--end

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append(stdev_val);
                                strHTML.Append("</td>"); //  column--end
                            }
                            else
                            {
                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append("N/A");
                                strHTML.Append("</td>"); //  column--end

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append("N/A");
                                strHTML.Append("</td>"); //  column--end
                            }
                            break;

                        case 2:
                            noise_code = DBfunc.DBNull_str(dv_noise_code[k]["noise_code"], "");
                            field_name = "QT_ms_input";
                            strHTML.Append("<th scope='row' class='column1' align='right' >");
                            strHTML.Append("QT-interval");
                            strHTML.Append("</th>");

                            strHTML.Append("<td align='right'>"); //  column--start
                            strHTML.Append(DBfunc.DBNull_str(dv_noise_code[k]["noise_name"], ""));
                            strHTML.Append("</td>"); //  column--end

                            if (convert_dv_to_listDouble(dv_line, field_name, noise_code).Count > 0)
                            {
                                string avg_val = GetAverage(convert_dv_to_listDouble(dv_line, field_name, noise_code)).ToString();
                                string stdev_val = GetStandardDeviation(convert_dv_to_listDouble(dv_line, field_name, noise_code)).ToString();

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append(avg_val);
                                strHTML.Append("</td>"); //  column--end

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append(stdev_val);
                                strHTML.Append("</td>"); //  column--end
                            }
                            else
                            {
                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append("N/A");
                                strHTML.Append("</td>"); //  column--end

                                strHTML.Append("<td align='right'>"); //  column--start
                                strHTML.Append("N/A");
                                strHTML.Append("</td>"); //  column--end

                            }
                            break;
                    }

                    strHTML.Append("</tr>"); //  row--end

                    i++;
                }
            }

            strHTML.Append("</tfoot>"); //body area end

            strHTML.Append("</table>"); 

            return strHTML.ToString();

        }

        /// <summary>
        /// The full report is the summary table, a page break, then one detail row per result line
        /// in sequence order.
        /// </summary>
        public static string get_html_master_line_report(bool export_to_file, string PassDate)
        {
            StringBuilder strHTML = new StringBuilder();

            DataView dv_line = DBfunc.db_getDV(" select * from aid04_test_result_line  order by sequence ");

            // getHtmlSummary runs its own queries, so the summary and the detail table are read
            // separately.
            strHTML.Append(getHtmlSummary(export_to_file));
            strHTML.Append("<br/><br/><br/><br/>");
            strHTML.Append("<div class='pagebreak'>&nbsp;</div><table width='100%' border='1'>");
            strHTML.Append("<caption>");
            strHTML.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Detail");
            // An empty PassDate leaves the report date out of the caption.
            if (PassDate != "")
            {
                strHTML.Append("<br/>Report Date:" + PassDate);
            }
            strHTML.Append("</caption>");

            strHTML.Append("<thead>");

            strHTML.Append("<tr class='odd'>"); //  row--start
            strHTML.Append("<td class='column1'>");
            strHTML.Append("Index");
            strHTML.Append("</td>");

            strHTML.Append("<th class='column1' scope='col'>");
            strHTML.Append("CSE code");
            strHTML.Append("</th>");
            strHTML.Append("<th class='column1' scope='col'>");
            strHTML.Append("Noise");
            strHTML.Append("</th>");
            strHTML.Append("<th class='column1' scope='col'>");
            strHTML.Append("PD ms");
            strHTML.Append("</th>");
            strHTML.Append("<th class='column1' scope='col'>");
            strHTML.Append("QRSD ms");
            strHTML.Append("</th>");
            strHTML.Append("<th class='column1' scope='col'>");
            strHTML.Append("QT ms");
            strHTML.Append("</th>");
            strHTML.Append("</tr>"); //  row--end

            strHTML.Append("</thead>"); //header area end

            strHTML.Append("<tfoot>"); //body area start

            for (int j = 0; j < dv_line.Count ; j++)
            {
                // The striping follows line position, so the 2nd, 4th and later even rows get
                // class odd.
                if (j % 2 == 1)
                {
                    strHTML.Append("<tr class='odd'>"); //  row--start
                }
                else
                {
                    strHTML.Append("<tr>"); //  row--start
                }

                // The first column is a running number from 1 and is not read from the stored
                // index_num.
                strHTML.Append("<th scope='row' class='column1' align='right' >");
                strHTML.Append((j+1).ToString());
                strHTML.Append("</th>");

                strHTML.Append("<td align='right'>"); //  column--start
                strHTML.Append(DBfunc.DBNull_str(dv_line[j]["CSE_code"], ""));
                strHTML.Append("</td>"); //  column--end

                strHTML.Append("<td align='right'>"); //  column--start
                strHTML.Append(DBfunc.DBNull_str(dv_line[j]["noise_name"], ""));
                strHTML.Append("</td>"); //  column--end

                strHTML.Append("<td align='right'>"); //  column--start
                // A value that general.IsNumeric rejects is shown as N/A; the QRSD and QT cells
                // below follow the same rule.
                if (general.IsNumeric(DBfunc.DBNull_str(dv_line[j]["PD_ms_input"], "")))
                {
                    strHTML.Append(DBfunc.DBNull_str(dv_line[j]["PD_ms_input"], ""));
                }
                else
                {
                    strHTML.Append("N/A");
                }
                strHTML.Append("</td>"); //  column--end

                strHTML.Append("<td align='right'>"); //  column--start
                if (general.IsNumeric(DBfunc.DBNull_str(dv_line[j]["QRSD_ms_input"], "")))
                {
                    strHTML.Append(DBfunc.DBNull_str(dv_line[j]["QRSD_ms_input"], ""));
                }
                else
                {
                    strHTML.Append("N/A");
                }
                strHTML.Append("</td>"); //  column--end

                strHTML.Append("<td align='right'>"); //  column--start
                if (general.IsNumeric(DBfunc.DBNull_str(dv_line[j]["QT_ms_input"], "")))
                {
                    strHTML.Append(DBfunc.DBNull_str(dv_line[j]["QT_ms_input"], ""));
                }
                else
                {
                    strHTML.Append("N/A");
                }
                strHTML.Append("</td>"); //  column--end

                strHTML.Append("</tr>"); //  row--end
            }

            strHTML.Append("</tfoot>"); //body area end

            strHTML.Append("</table>"); 

            // Only the on-screen version gets the hidden back link, which points at
            // general.http_start_location() with testing_master_aid set to 3.
            if ( export_to_file == false)
            {
                string master_testing_aid = "3";
                string url = general.http_start_location() + "?testing_master_aid=" + master_testing_aid;

                strHTML.Append("<div id='staticcontent' style='display:none; position:absolute; border:1px solid #B0C4DE; background-color: #F5FFFA; width: 135px;'>");
                strHTML.Append("<a href='" + url + "'>Back To Previous Page<a/>");
                strHTML.Append("</div>");
            }

            return strHTML.ToString();

        }

        /// <summary>
        /// Returns the numeric values of column_name for the lines of one noise code. It sets
        /// RowFilter on the caller's DataView and leaves it set, so the view stays filtered after
        /// the call.
        /// </summary>
        static List<double> convert_dv_to_listDouble(DataView dv, string column_name, string rowFilter_NoiseCode)
        {
            List<double> list = new List<double>();
            dv.RowFilter = " noise_code='" + rowFilter_NoiseCode.Replace("'", "''") + "' ";
            for (int i = 0; i < dv.Count; i++)
            {
                // Non-numeric values are skipped, so the list can be shorter than the filtered
                // rows, or empty.
                if (general.IsNumeric( DBfunc.DBNull_str(dv[i][column_name], "") ))
                {
                    list.Add(Convert.ToDouble(DBfunc.DBNull_str(dv[i][column_name], "")));
                }
            }

            return list;
        }

        /// <summary>
        /// 標準偏差を求める
        /// </summary>
        /// <param name="valueList">データ群</param>
        /// <returns>標準偏差</returns>
        static double GetStandardDeviation(List<double> valueList)
        {
            //個数
            int count = valueList.Count();

            // Fewer than two values give 0, since the sample formula divides by count - 1.
            if (count < 2)
            {
                return 0;
            }
            else
            {
                //偏差の2乗の和
                double sum = 0;

                //平均値
                double average = valueList.Average();

                foreach (double val in valueList)
                {
                    // This sums the squared distances from the mean.
                    sum += Math.Pow(val - average, 2);
                }

                // The sample deviation is rounded to two decimals through an F2 string; e.g. 10,
                // 12 and 14 have mean 12 and squared deviations summing to 8, and 8 / 2 = 4 gives
                // 2.
                return Convert.ToDouble( Math.Sqrt( sum / (count - 1)).ToString("F2") );
            }
        }

        static double GetAverage(List<double> values)
        {
            // The mean is rounded to two decimals by formatting with F2 and parsing back, so 10
            // and 11 give 10.5. Average throws on an empty list, which is why callers check the
            // count first.
            return Convert.ToDouble( values.Average().ToString("F2") );
        }
    }
}
