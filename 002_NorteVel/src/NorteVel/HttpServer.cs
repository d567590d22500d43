/*
 * Serves HTML test reports over HTTP. A dedicated thread accepts requests from an HttpListener and
 * hands each one to a callback. The callback reads query parameters and writes a page with the
 * shared style sheet; when the global security code allows it, the page also holds the report
 * chosen by testing_master_aid. A semaphore sized by maxThreads caps how many callbacks run at
 * once, and an event marks when none are running. Stop signals the accept loop, waits for it to
 * exit, drains running callbacks and then stops the listener. Start must run before Stop or
 * Dispose.
 */
using evteRio;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Threading;
using NorteVel;
using MessageBox = System.Windows.Forms.MessageBox;

namespace NorteVel
{
    class HttpServer : IDisposable
    {

        private readonly int _maxThreads;
        private readonly HttpListener _listener;
        private readonly Thread _listenerThread;
        /// <summary>
        /// _stop is set by Stop and checked by both the accept loop and each callback. _idle is set
        /// by the callback that returns the last busy slot, and Stop waits on it.
        /// </summary>
        private readonly ManualResetEvent _stop, _idle;
        /// <summary>
        /// Counts free callback slots, starting full at maxThreads; a callback holds one slot for
        /// its whole run.
        /// </summary>
        private readonly Semaphore _busy;
        public HttpServer(int maxThreads)
        {
            _maxThreads = maxThreads;
            _stop = new ManualResetEvent(false);
            _idle = new ManualResetEvent(false);
            _busy = new Semaphore(maxThreads, maxThreads);
            _listener = new HttpListener();
            // The thread is only created here. Start starts the listener before the thread, so the
            // loop's IsListening test is true when the thread begins.
            _listenerThread = new Thread(HandleRequests);
        }

        public void Start(int port)
        {
            // The listening prefix comes from general.http_start_location(). Calling Start twice
            // fails, since a thread can only be started once.
            _listener.Prefixes.Add(general.http_start_location());
            _listener.Start();
            _listenerThread.Start();
        }
        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Order matters here. Setting _stop wakes the accept loop, and Join waits until it has
        /// returned so no new accept begins. Only then are in-flight callbacks awaited and the
        /// listener stopped.
        /// </summary>
        public void Stop()
        {
            _stop.Set();
            _listenerThread.Join();
            // Reset clears any earlier idle signal, so the wait below ends only when a callback
            // frees the last slot after this point.
            _idle.Reset();
            // Taking a slot and releasing it reads the free count, since Release returns the count
            // before it. With maxThreads 4 and two callbacks running, the count 2 drops to 1 and
            // Release returns 1; 1 + 1 = 2 is not 4, so Stop waits on _idle. With none running,
            // the count goes from 4 to 3, Release returns 3, and 3 + 1 = 4 skips the wait.
            _busy.WaitOne();
            if (_maxThreads != (1 + _busy.Release())) _idle.WaitOne();
            _listener.Stop();

        }
        /// <summary>
        /// Runs on the listener thread. Each pass starts one asynchronous accept, then blocks until
        /// a request arrives or Stop signals.
        /// </summary>
        private void HandleRequests()
        {
            while (_listener.IsListening)
            {
                var context = _listener.BeginGetContext(ListenerCallback, null);

                // WaitAny returns the index of the handle that fired. Index 0 is _stop, so the
                // loop exits; index 1 means the accept completed, so the loop starts the next one.
                if (0 == WaitHandle.WaitAny(new[] { _stop, context.AsyncWaitHandle }))
                    return;
            }
        }
        /// <summary>
        /// Runs once per completed accept, on a thread the listener chooses. Every way out, early
        /// returns included, passes through the finally, which gives back the slot taken first.
        /// </summary>
        private void ListenerCallback(IAsyncResult ar)
        {
            // Blocks while maxThreads callbacks are already running, so extra requests wait here
            // instead of running in parallel.
            _busy.WaitOne();
            try
            {
                HttpListenerContext context;
                try
                {
                    // A failed accept throws HttpListenerException, and that request is dropped
                    // with nothing written.
                    context = _listener.EndGetContext(ar);
                }
                catch (HttpListenerException)
                {
                    return;
                }

                // Polls _stop without waiting; once Stop has begun, newly accepted requests get no
                // page.
                if (_stop.WaitOne(0, false))
                    return;

                Console.WriteLine("{0} {1}", context.Request.HttpMethod, context.Request.RawUrl);
                context.Response.SendChunked = true;

                // Disposing the writer closes the response output stream, which ends the chunked
                // response.
                using (var writer = new StreamWriter(context.Response.OutputStream))
                {
                    HttpListenerRequest request = context.Request;
                    string testing_master_aid = "";
                    // Each query parameter becomes an empty string when it is absent, and an empty
                    // amplitude_code or duration_code selects the summary view below. For example,
                    // ?testing_master_aid=1 alone gives the summary, while adding amplitude_code
                    // gives the single line report.
                    if (request.QueryString["testing_master_aid"] != null) testing_master_aid = request.QueryString["testing_master_aid"];
                    string amplitude_code = "";
                    if (request.QueryString["amplitude_code"] != null) amplitude_code = request.QueryString["amplitude_code"];
                    string duration_code = "";
                    if (request.QueryString["duration_code"] != null) duration_code = request.QueryString["duration_code"];
                    string amplitude_code_display_This = "";
                    if (request.QueryString["amplitude_code_display_This"] != null) amplitude_code_display_This = request.QueryString["amplitude_code_display_This"];
                    string record_line = "";
                    if (request.QueryString["record_line"] != null) record_line = request.QueryString["record_line"];

                    try
                    {
                        writer.WriteLine("<html>\n");
                        writer.WriteLine("<head>\n");
                        writer.WriteLine("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\n");
                        writer.WriteLine("<title>MivoZa Reports</title>\n");

                        // Standard CSS
                        writer.WriteLine("<style type='text/css'>\n");
                        writer.WriteLine(HtmlCss.getCSS_forReport());
                        writer.WriteLine("</style>\n");
                        writer.WriteLine("</head><body>\n");
                        writer.WriteLine("<br/><br/><br/>"); //Give the header space

                        // Report content is written only when webServiceGlobalSecurityCode equals
                        // "ALLOW_IN"; otherwise the client gets just the page head, the spacing
                        // and the closing script.
                        if (CTS_CSE_HoldingCurrentSelectedValue.webServiceGlobalSecurityCode == "ALLOW_IN")
                        {
                            // testing_master_aid picks the report family. Any value other than "1"
                            // to "4", including an absent parameter, writes the not-found message.
                            switch (testing_master_aid)
                            {
                                case "1":
                                    if (amplitude_code == "") //Show the Summary
                                    {
                                        writer.WriteLine(aid01_test_report.getHtmlSummary(amplitude_code_display_This, false, ""));
                                        writer.WriteLine("<br/><br/><br/>");
                                        string sqlA1 = " select * from wave_code order by sequence ";
                                        // When NeedTestCAL50000 is false, the query leaves out the
                                        // CAL50000 row. Either way, rows come back in sequence
                                        // order, and each one yields one transformation section.
                                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false ) sqlA1 = " select * from wave_code  where wave_code <> 'CAL50000'  order by sequence ";
                                        DataView dv = DBfunc.db_getDV(sqlA1);
                                        for (int i = 0; i < dv.Count; i++)
                                        {
                                            string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                                            writer.WriteLine(aid01_test_report.get_html_master_line_report_Trsnfomation(wave_code, "", true, ""));
                                            writer.WriteLine("<br/><br/><br/>");
                                        }
                                    }
                                    else
                                    {
                                        writer.WriteLine(aid01_test_report.get_html_master_line_report(amplitude_code, amplitude_code_display_This, record_line, false, ""));
                                        writer.WriteLine("<br/><br/><br/>");
                                    }
                                    break;
                                case "2":
                                    if (duration_code == "") //Show the Summary
                                    {
                                        writer.WriteLine(aid02_test_report.getHtmlSummary(false, ""));
                                        writer.WriteLine("<br/><br/><br/>");
                                        string sqlA2 = " select * from wave_code order by sequence ";
                                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false) sqlA2 = " select *  from wave_code where wave_code <> 'CAL50000'  order by sequence ";
                                        DataView dv = DBfunc.db_getDV(sqlA2);
                                        for (int i = 0; i < dv.Count; i++)
                                        {
                                            string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                                            writer.WriteLine(aid02_test_report.get_html_master_line_report_Trsnfomation_part_two(wave_code, "", true, ""));
                                            writer.WriteLine("<br/><br/><br/>");
                                        }
                                        // Part one is written once, after all the per-wave part
                                        // two sections, so it closes the summary.
                                        writer.WriteLine(aid02_test_report.get_html_master_line_report_Trsnfomation_part_one(""));
                                        writer.WriteLine("<br/><br/><br/>");
                                    }
                                    else
                                    {
                                        writer.WriteLine(aid02_test_report.get_html_master_line_report(duration_code, record_line, false, ""));                                        
                                    }
                                    break;
                                case "3":
                                    if (duration_code == "") //Show the Summary
                                    {
                                        writer.WriteLine(aid03_test_report.getHtmlSummary(false, ""));
                                        writer.WriteLine("<br/><br/><br/>");
                                        writer.WriteLine(aid03_test_report.get_html_line_report_transformation(""));
                                        writer.WriteLine("<br/><br/><br/>");
                                    }
                                    else
                                    {                                        
                                        writer.WriteLine(aid03_test_report.get_html_master_line_report(duration_code, false, ""));                                        
                                    }
                                    break;
                                case "4":
                                    writer.WriteLine(aid04_test_report.get_html_master_line_report(false, ""));                                    
                                    break;
                                default:
                                    writer.WriteLine("No Records Were Fround!");
                                    break;
                            }
                        }

                        writer.WriteLine("<br/><br/><br/>");
                        writer.WriteLine("</body></html>\n");


                        //Position code of the staticcontent DIV on the page on scroll.
                        writer.WriteLine("<script type='text/javascript'>\r\n");
                        // Every 100 ms, this script moves the element with id staticcontent to the
                        // current scroll offset plus 2px from the left and 40px from the top, so
                        // it stays in view while scrolling.
                        writer.WriteLine("    //define universal reference to 'staticcontent'\r\n");
                        writer.WriteLine("    var crossobj=document.all? document.all.staticcontent : document.getElementById('staticcontent')\r\n");
                        writer.WriteLine("    //define reference to the body object in IE\r\n");
                        writer.WriteLine("    var iebody=(document.compatMode && document.compatMode != 'BackCompat')? document.documentElement : document.body\r\n");
                        writer.WriteLine("    function positionit(){\r\n");
                        writer.WriteLine("        //define universal dsoc left point\r\n");
                        writer.WriteLine("       var dsocleft=document.all? iebody.scrollLeft : pageXOffset\r\n");
                        writer.WriteLine("        //define universal dsoc top point\r\n");
                        writer.WriteLine("       var dsoctop=document.all? iebody.scrollTop : pageYOffset\r\n");
                        writer.WriteLine("       //if the user is using IE 4+ or Firefox/ NS6+\r\n");
                        writer.WriteLine("       if (document.all||document.getElementById){\r\n");
                        writer.WriteLine("           crossobj.style.left=parseInt(dsocleft)+2+'px'\r\n");
                        writer.WriteLine("           crossobj.style.top=dsoctop+40+'px'\r\n");
                        writer.WriteLine("       }\r\n");
                        writer.WriteLine("   }\r\n");
                        writer.WriteLine("    setInterval('positionit()',100)\r\n");
                        writer.WriteLine("</script>\r\n");

                    }
                    catch
                    {
                        // Any exception while building the page ends it quietly. The using block
                        // still disposes the writer, and the finally still frees the slot.
                        return;
                    }                     
                }
            }
            catch (HttpListenerException)
            {
            }
            catch (IOException)
            {
            }
            finally
            {
                // Release returns the count before it, so adding one gives the count after. When
                // that equals maxThreads, this was the last running callback, and _idle is set for
                // a waiting Stop.
                if (_maxThreads == (1 + _busy.Release())) _idle.Set(); // number of threads now idle
            }
        }
    }
}
