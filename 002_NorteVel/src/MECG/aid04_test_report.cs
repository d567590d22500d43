/*
 * Builds a test result table and two HTML reports from it, using the project's DBfunc helpers for
 * all database access. process_step01 clears the result-line table and refills it with one
 * numbered row per row of a caller-supplied query. process_step02 then walks those rows in
 * sequence order and averages the matching test readings for each CSE code and noise code pair,
 * sending the averages back through update statements. getHtmlSummary pools result-line values per
 * noise code into a mean and a sample standard deviation for each measurement.
 * get_html_master_line_report puts that summary before a per-row detail table, and both reports
 * read only the result-line table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using evteRio;
using System.Data;
using System.Collections;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace MECG
{
  /// <summary>
  /// Holds only static methods and no fields; both report captions take their title from
  /// CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.
  /// </summary>
  class aid04_test_report
  {
    /// <summary>
    /// strQry must return the columns CSE_code, noise_code, noise_name, PD_ms_input, QRSD_ms_input
    /// and QT_ms_input, and a DBNull in any of them is stored as an empty string. The delete and
    /// all inserts are handed to DB_doCommandS as one array, and the string that call returns is
    /// passed straight back to the caller.
    /// </summary>
    public static string process_step01(string strQry)
    {
      DataView dv01_01 = new DataView();
      dv01_01 = DBfunc.db_getDV(strQry);

      System.Collections.ArrayList SQL_str_List = new System.Collections.ArrayList();
      string strSql;

      //先刪除測試結果記錄
      strSql = "delete from " + db_aid04_test_result_line.TableName + " ";
      // The delete is the first command in the array, so it comes before every insert; an empty
      // query result leaves just this delete.
      SQL_str_List.Add(strSql);

      // add data from test record

      for (int i = 0; i < dv01_01.Count; i++)
      {
        string _sequence;
        string _CSE_code;
        string _noise_code;
        string _noise_name;
        string _PD_ms_input;
        string _QRSD_ms_input;
        string _QT_ms_input;
        string _output;

        // Sequence is 1-based: the third row read (i = 2) gets sequence "3", and process_step02
        // and both reports read the rows back in this order.
        int iCtr = i + 1;
        _sequence = iCtr.ToString();
        _CSE_code = DBfunc.DBNull_str(dv01_01[i]["CSE_code"], "");
        _noise_code = DBfunc.DBNull_str(dv01_01[i]["noise_code"], "");
        _noise_name = DBfunc.DBNull_str(dv01_01[i]["noise_name"], "");
        _PD_ms_input = DBfunc.DBNull_str(dv01_01[i]["PD_ms_input"], "");
        _QRSD_ms_input = DBfunc.DBNull_str(dv01_01[i]["QRSD_ms_input"], "");
        _QT_ms_input = DBfunc.DBNull_str(dv01_01[i]["QT_ms_input"], "");
        // output carries the same 1-based number as sequence.
        _output = (i + 1).ToString();

        strSql = db_aid04_test_result_line.add(
                                  _sequence
                                , _CSE_code
                                , _noise_code
                                , _noise_name
                                , _PD_ms_input
                                , _QRSD_ms_input
                                , _QT_ms_input
                                , _output
                                );
        SQL_str_List.Add(strSql);

      }// end for (int i = 0; i < dv01_01.Count; i++)

      // ToArray(typeof(string)) returns an Array whose runtime type is string[], so the cast holds
      // because only strings were added.
      string[] _commands = (string[])(SQL_str_List.ToArray(typeof(string)));
      string _returnResult = DBfunc.DB_doCommandS(_commands);

      return _returnResult;
    }// end process_step01

    /// <summary>
    /// Takes no input: it reads every result line and every test row whose record_line is greater
    /// than 0, then builds one update per result line. Test rows whose CSE_code and noise_code
    /// match no result line are never read into any average.
    /// </summary>
    public static string process_step02()
    {
      string strSql_master = " select * from "+db_aid04_test_result_line.TableName+" order by sequence ";
      DataView dv_master_01 = DBfunc.db_getDV(strSql_master);

      string strSql_slave = " select * from " + db_aid04_test.TableName + " where record_line>0 order by sequence ";
      // The test rows are loaded once and then narrowed for each result line with RowFilter
      // instead of being queried again.
      DataView dv_slave_01 = DBfunc.db_getDV(strSql_slave);      

      System.Collections.ArrayList SQL_str_List = new System.Collections.ArrayList();

      for (int i = 0; i < dv_master_01.Count; i++)
      {
        // dv_master filter;
        string _CSE_code = DBfunc.DBNull_str(dv_master_01[i]["CSE_code"], "");
        string _noise_code = DBfunc.DBNull_str(dv_master_01[i]["noise_code"], "");

        // The filter is replaced on every pass, so each result line sees only its own matching
        // test rows; escape_filter_value doubles quotes so a code such as A'1 stays inside the
        // quoted literal.
        dv_slave_01.RowFilter = " CSE_code='" + escape_filter_value(_CSE_code) + "' and noise_code='" + escape_filter_value(_noise_code) + "' ";

        // Totals and counters are decimal and start again at zero for each result line, so sums
        // never carry over from one CSE code and noise code pair to the next.
        decimal PD_average = 0;
        decimal PD_ctr = 0;
        decimal PD_total = 0;
        decimal QRSD_average = 0;
        decimal QRSD_ctr = 0;
        decimal QRSD_total = 0;
        decimal QT_average = 0;
        decimal QT_ctr = 0;
        decimal QT_total = 0;
        for (int j = 0; j < dv_slave_01.Count; j++)
        {
          // Non-numeric or null readings are skipped and not counted, so they do not lower the
          // average.
          if (general.IsNumeric(DBfunc.DBNull_str(dv_slave_01[j]["PD_ms_input"], "")))
          {
            // Example: for PD readings 80, "abc" and 82, the total ends at 162 and the counter at
            // 2.
            PD_total = PD_total + Convert.ToDecimal(DBfunc.DBNull_str(dv_slave_01[j]["PD_ms_input"], ""));
            PD_ctr++;
          }

          if (general.IsNumeric(DBfunc.DBNull_str(dv_slave_01[j]["QRSD_ms_input"], "")))
          {
            QRSD_total = QRSD_total + Convert.ToDecimal(DBfunc.DBNull_str(dv_slave_01[j]["QRSD_ms_input"], ""));
            QRSD_ctr++;
          }

          if (general.IsNumeric(DBfunc.DBNull_str(dv_slave_01[j]["QT_ms_input"], "")))
          {
            QT_total = QT_total + Convert.ToDecimal(DBfunc.DBNull_str(dv_slave_01[j]["QT_ms_input"], ""));
            QT_ctr++;
          }          
        }//end for (int j = 0; j < dv_slave_01.Count; j++)

        string _PD_ms_average;
        string _QRSD_ms_average;
        string _QT_ms_average;

        _PD_ms_average = "";
        _QRSD_ms_average = "";
        _QT_ms_average = "";

        // Each average is taken over the numeric readings found; with none the field stays empty.
        if (PD_ctr>0)
        {
          // With the numbers above, 162 / 2 gives 81; decimal division such as 100 / 3 gives
          // 33.333... with many digits, and ToString writes them all, unrounded.
          PD_average = PD_total /PD_ctr;
          _PD_ms_average = PD_average.ToString();
        }

        if (QRSD_ctr > 0)
        {
          QRSD_average = QRSD_total / QRSD_ctr;
          _QRSD_ms_average = QRSD_average.ToString();
        }

        if (QT_ctr>0)
        {
          QT_average = QT_total / QT_ctr;
          _QT_ms_average = QT_average.ToString();
        }
        
        
        // The key argument and the two column arguments that carry no average are all set to
        // general.eJetMicro_SystemVariable_null_string(). Two result lines with the same code pair
        // get the same averages and the same update twice.
        string _updatePrikey = general.eJetMicro_SystemVariable_null_string();

        string _updateFilter_CSE_code = _CSE_code;
        string _updateFilter_noise_code = _noise_code;

        string _updateColumn1 = general.eJetMicro_SystemVariable_null_string();
        string _updateColumn2 = general.eJetMicro_SystemVariable_null_string();

        // CSE_code and noise_code go in the filter positions and the three averages in the column
        // positions; an empty string is passed for any measurement with no numeric reading.
        string strSql = db_aid04_test_result_line.update(

                                  _updatePrikey

                                // updateFilter
                                , _updateFilter_CSE_code
                                , _updateFilter_noise_code

                                // updateColumn
                                , _updateColumn1
                                , _PD_ms_average
                                , _QRSD_ms_average
                                , _QT_ms_average
                                , _updateColumn2
                                );
        SQL_str_List.Add(strSql);
      }

      // All updates go out in a single DB_doCommandS call; with no result lines the array is
      // empty.
      string[] _commands = (string[])(SQL_str_List.ToArray(typeof(string)));
      string _returnResult = DBfunc.DB_doCommandS(_commands);

      return _returnResult;
    }

    /// <summary>
    /// Returns the summary table as an HTML string. Rows are grouped first by measurement and then
    /// by each noise code whose if_current_not_selected is 0, in that table's sequence order, so
    /// four such codes give twelve rows.
    /// </summary>
    public static string getHtmlSummary(bool export_to_file)
    {
      System.Text.StringBuilder _sb = new System.Text.StringBuilder();

      string strSql_master = " select * from "+db_aid04_test_result_line.TableName+"  order by sequence ";
      DataView dv_master_01 = DBfunc.db_getDV(strSql_master);

      string strSql_noise_code = " select * from noise_code where if_current_not_selected=0 order by sequence ";
      DataView dv_noise_code = DBfunc.db_getDV(strSql_noise_code);

      _sb.Append("<table width='100%' border='1'>");

      _sb.Append("<caption class='summary'>");
      _sb.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Summary");
      _sb.Append("</caption>");

      _sb.Append("<thead>");
      _sb.Append("<tr class='odd'>");
      _sb.Append("<td class='column1'>");
      _sb.Append("Global Measurement");
      _sb.Append("</td>");

      _sb.Append("<th class='column1' scope='col'>");
      _sb.Append("Type of added Noise");
      _sb.Append("</th>");
      _sb.Append("<th class='column1' scope='col'>");
      _sb.Append("<b>Disclosed Differences</b><br/><b>Mean</b><br/>ms");
      _sb.Append("</th>");
      _sb.Append("<th class='column1' scope='col'>");
      _sb.Append("<b>Disclosed Differences</b><br/><b>Standard Deviatio</b><br/>ms");
      _sb.Append("</th>");
      _sb.Append("</tr>");
      _sb.Append("</thead>");

      _sb.Append("<tfoot>");
      // iCtr counts rows across all three passes, so the 'odd' class keeps alternating across
      // measurement boundaries: rows 2, 4, 6 and so on (iCtr 1, 3, 5) get it.
      int iCtr = 0;
      // i picks the measurement: 0 reads PD_ms_input, 1 reads QRSD_ms_input and 2 reads
      // QT_ms_input.
      for (int i = 0; i < 3; i++)
      {
        for (int j = 0; j < dv_noise_code.Count; j++)
        {
          if (iCtr % 2 == 1)
          {
            _sb.Append("<tr class='odd'>");
          }
          else
          {
            _sb.Append("<tr>");
          }

          string _NoiseCode = "";
          string _NoiseColumn = "";

          switch (i)
          {
            case 0:
              _NoiseCode = DBfunc.DBNull_str(dv_noise_code[j]["noise_code"], "");
              _NoiseColumn = "PD_ms_input";
              
              _sb.Append("<th scope='row' class='column1' align='right' >");
              _sb.Append("P-Duration");
              _sb.Append("</th>");

              _sb.Append("<td align='right'>");
              _sb.Append(DBfunc.DBNull_str(dv_noise_code[j]["noise_name"], ""));
              _sb.Append("</td>");

              // Each call resets dv_master_01.RowFilter to this noise code, pooling the values of
              // all CSE codes under that noise. When none of them is numeric both cells show N/A,
              // which also keeps GetAverage from being called on an empty list.
              if (convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode).Count > 0)
              {
                // Example: pooled values 80, 82 and 84 give a mean of 82 and a standard deviation
                // of 2.
                string _average = GetAverage(convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode)).ToString();
                string _standardDeviation = GetStandardDeviation(convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode)).ToString();

                _sb.Append("<td align='right'>");
                _sb.Append(_average);
                _sb.Append("</td>");
                _sb.Append("<td align='right'>");
                _sb.Append(_standardDeviation);
                _sb.Append("</td>");
              }
              else
              {
                _sb.Append("<td align='right'>");
                _sb.Append("N/A");
                _sb.Append("</td>");
                _sb.Append("<td align='right'>");
                _sb.Append("N/A");
                _sb.Append("</td>");
              }

              break;
            case 1:
              _NoiseCode = DBfunc.DBNull_str(dv_noise_code[j]["noise_code"], "");
              _NoiseColumn = "QRSD_ms_input";
              _sb.Append("<th scope='row' class='column1' align='right' >");
              _sb.Append("QRS-Duration");
              _sb.Append("</th>");

              _sb.Append("<td align='right'>");
              _sb.Append(DBfunc.DBNull_str(dv_noise_code[j]["noise_name"], ""));
              _sb.Append("</td>");
              // Same steps as the P-Duration case, but over QRSD_ms_input.
              if (convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode).Count > 0)
              {

              string _average = GetAverage(convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode)).ToString();
              string _standardDeviation = GetStandardDeviation(convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode)).ToString();

              _sb.Append("<td align='right'>");
              _sb.Append(_average);
              _sb.Append("</td>");
              _sb.Append("<td align='right'>");
              _sb.Append(_standardDeviation);
              _sb.Append("</td>");
              }
              else
              {
                _sb.Append("<td align='right'>");
                _sb.Append("N/A");
                _sb.Append("</td>");
                _sb.Append("<td align='right'>");
                _sb.Append("N/A");
                _sb.Append("</td>");
              }
              break;
            case 2:
              _NoiseCode = DBfunc.DBNull_str(dv_noise_code[j]["noise_code"], "");
              _NoiseColumn = "QT_ms_input";
              _sb.Append("<th scope='row' class='column1' align='right' >");
              _sb.Append("QT-interval");
              _sb.Append("</th>");

              _sb.Append("<td align='right'>");
              _sb.Append(DBfunc.DBNull_str(dv_noise_code[j]["noise_name"], ""));
              _sb.Append("</td>");
              // Same steps again, over QT_ms_input.
              if (convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode).Count > 0)
              {

              string _average = GetAverage(convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode)).ToString();
              string _standardDeviation = GetStandardDeviation(convert_dv_to_listDouble(dv_master_01, _NoiseColumn, _NoiseCode)).ToString();

              _sb.Append("<td align='right'>");
              _sb.Append(_average);
              _sb.Append("</td>");
              _sb.Append("<td align='right'>");
              _sb.Append(_standardDeviation);
              _sb.Append("</td>");
              }
              else
              {
                _sb.Append("<td align='right'>");
                _sb.Append("N/A");
                _sb.Append("</td>");
                _sb.Append("<td align='right'>");
                _sb.Append("N/A");
                _sb.Append("</td>");
              }
              break;
          }


          _sb.Append("</tr>");
          iCtr++;
        }//end for (int j = 0; j < dv_noise_code.Count; j++)        
      }// end for (int i = 0; i < 3; i++)
      _sb.Append("</tfoot>");

      _sb.Append("</table>");

      return _sb.ToString();
    }

    /// <summary>
    /// Returns the summary followed by a detail table of every result line. export_to_file is
    /// passed on to getHtmlSummary and also decides whether a back link is added at the end.
    /// PassDate appears in the caption only when it is not the empty string.
    /// </summary>
    public static string get_html_master_line_report(bool export_to_file, String PassDate)
    {
      System.Text.StringBuilder _sb = new System.Text.StringBuilder();

      string strSql_master = " select * from "+db_aid04_test_result_line.TableName+"  order by sequence ";
      // This view is a separate load from the one getHtmlSummary filters, so the detail table
      // lists every result line whatever its noise code.
      DataView dv_master_01 = DBfunc.db_getDV(strSql_master);

      // 1. summary table;
      _sb.Append(getHtmlSummary(export_to_file));
      
      // 2. detail table;
      _sb.Append("<br/><br/><br/><br/>");
      _sb.Append("<div class='pagebreak'>&nbsp;</div><table width='100%' border='1'>");

      _sb.Append("<caption>");
      _sb.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Detail");
      if (PassDate!="")
      {
        _sb.Append("<br/>Report Date:" + PassDate);
      }
      _sb.Append("</caption>");

      _sb.Append("<thead>");
      _sb.Append("<tr class='odd'>");
      _sb.Append("<td class='column1'>");
      _sb.Append("Index");
      _sb.Append("</td>");
      _sb.Append("<th class='column1' scope='col'>");
      _sb.Append("CSE code");
      _sb.Append("</th>");
      _sb.Append("<th class='column1' scope='col'>");
      _sb.Append("Noise");
      _sb.Append("</th>");
      _sb.Append("<th class='column1' scope='col'>");
      _sb.Append("PD ms");
      _sb.Append("</th>");
      _sb.Append("<th class='column1' scope='col'>");
      _sb.Append("QRSD ms");
      _sb.Append("</th>");
      _sb.Append("<th class='column1' scope='col'>");
      _sb.Append("QT ms");
      _sb.Append("</th>");
      _sb.Append("</tr>");
      _sb.Append("</thead>");

      _sb.Append("<tfoot>");
      // Index is the row's position plus 1, not the stored sequence value; the second, fourth and
      // later even-numbered rows get the 'odd' class.
      for (int i = 0; i < dv_master_01.Count; i++)
      {
        if (i % 2 == 1)
        {
          _sb.Append("<tr class='odd'>");
        }
        else
        {
          _sb.Append("<tr>");
        }
        _sb.Append("<th scope='row' class='column1' align='right' >");
        _sb.Append((i + 1).ToString());
        _sb.Append("</th>");
        _sb.Append("<td align='right'>");
        _sb.Append(DBfunc.DBNull_str(dv_master_01[i]["CSE_code"], ""));
        _sb.Append("</td>");
        _sb.Append("<td align='right'>");
        _sb.Append(DBfunc.DBNull_str(dv_master_01[i]["noise_name"], ""));
        _sb.Append("</td>");
        _sb.Append("<td align='right'>");
        // Each reading is printed as stored when numeric; empty, DBNull or non-numeric values
        // print N/A.
        if (general.IsNumeric(DBfunc.DBNull_str(dv_master_01[i]["PD_ms_input"], "")))
          _sb.Append(DBfunc.DBNull_str(dv_master_01[i]["PD_ms_input"], ""));
        else
          _sb.Append("N/A");
        _sb.Append("</td>");
        _sb.Append("<td align='right'>");
        if (general.IsNumeric(DBfunc.DBNull_str(dv_master_01[i]["QRSD_ms_input"], "")))
          _sb.Append(DBfunc.DBNull_str(dv_master_01[i]["QRSD_ms_input"], ""));
        else
          _sb.Append("N/A");
        _sb.Append("</td>");

        _sb.Append("<td align='right'>");
        if (general.IsNumeric(DBfunc.DBNull_str(dv_master_01[i]["QT_ms_input"], "")))
          _sb.Append(DBfunc.DBNull_str(dv_master_01[i]["QT_ms_input"], ""));
        else
          _sb.Append("N/A");
        _sb.Append("</td>");
        _sb.Append("</tr>");
      }
      _sb.Append("</tfoot>");
      _sb.Append("</table>");

            // Only output that is not exported gets a hidden div linking back to the start
            // location with testing_master_aid=3.
            if (!export_to_file)
            {
                // back to previous page
                string testing_master_aid = "3";
                string strByPass_01 = general.http_start_location() + "?testing_master_aid=" + testing_master_aid;

                _sb.Append("<div id='staticcontent' style='display:none; position:absolute; border:1px solid #B0C4DE; background-color: #F5FFFA; width: 135px;'>");
                _sb.Append("<a href='" + strByPass_01 + "'>Back To Previous Page<a/>");
                _sb.Append("</div>");
            }

      return _sb.ToString();
    }


    /// <summary>
    /// Overwrites dv.RowFilter with a filter on the noise code and leaves it set, so the caller's
    /// view stays filtered after the call. Values that fail general.IsNumeric are skipped, so the
    /// list can be shorter than the filtered view or empty.
    /// </summary>
    static List<double> convert_dv_to_listDouble(DataView dv, string column_name, string rowFilter_NoiseCode)
    {
      List<double> _tmp = new List<double>();

      dv.RowFilter = " noise_code='" + escape_filter_value(rowFilter_NoiseCode) + "' ";

      for (int i = 0; i < dv.Count; i++)
      {
        if (general.IsNumeric(DBfunc.DBNull_str(dv[i][column_name], "")))
          _tmp.Add(Convert.ToDouble(DBfunc.DBNull_str(dv[i][column_name], "")));
      }
      return _tmp;
    }


    /// <summary>
    /// Doubles each single quote for use inside a quoted DataView RowFilter literal; null is turned
    /// into the empty string.
    /// </summary>
    static string escape_filter_value(string value)
    {
      return value == null ? "" : value.Replace("'", "''");
    }


    /// <summary>
    /// Sample standard deviation, dividing the squared deviations by n - 1; fewer than two values
    /// return 0 instead of dividing by zero. Example: 80, 82 and 84 have mean 82 and squared
    /// deviations 4, 0 and 4, which sum to 8; 8 / 2 = 4 and the square root is 2.
    /// </summary>
    static double GetStandardDeviation(List<double> valueList)
    {
      if (valueList.Count < 2)
        return 0;

      double _variance = 0;
      double _mean = valueList.Average();
      foreach (double _value in valueList)
      {
        double _item = (double)_value;
        _variance += Math.Pow(_item - _mean, 2);
      }

      // Rounds to two decimals by formatting with F2 and parsing back, both under the current
      // culture, so 1.23456 comes back as 1.23.
      return Convert.ToDouble((Math.Sqrt(_variance / (valueList.Count - 1))).ToString("F2"));
    }// end GetStandardDeviation

    /// <summary>
    /// Mean rounded the same way, so 80 and 81 give 80.5. Enumerable.Average throws
    /// InvalidOperationException on an empty list, which the callers avoid by checking Count first.
    /// </summary>
    static double GetAverage(List<double> values)
    {
      return Convert.ToDouble(values.Average().ToString("F2"));
    }// end GetAverage
  }
}
