-- CDCA database: schema and seed rows of the desktop program (Multichannel_ECG),
-- the PostgreSQL stand-in for CDCA.mdb. Load into an empty database, e.g. with
-- stubs/cdca-db.sh (cdca_db_reset).
--
-- Tables and columns are the ones the code reads and writes, spelled as the code
-- spells them (test_result_desccription, if_nosise included); unquoted names fold
-- to lower case. Columns the code compares, sorts or filters as numbers are
-- numbers; columns the code writes quoted text into, or '' into, are text.
-- Text columns are NOT NULL DEFAULT '' (the code casts input cells to string).
--
-- PLACEHOLDERS: the reference values of the standard (aid01/aid02/aid03 standard
-- tables and the standard_Mean/standard_STD of the result masters) are not in the
-- code. The values below are made up to be plausible; they are not the values of
-- IEC 60601-2-25 or of the CTS/CSE databases.

-- Standards, tests and the saved selection ---------------------------------------

create table testing_header (aid integer, testing_header_code text not null default '',
  testing_header_name text not null default '', language_code text not null default '',
  sequence integer);
insert into testing_header values (1, 'IEC 60601-2-25', 'IEC 60601-2-25:2011', 'en-US', 1);

-- windows_form_type_aid picks the page: 1 amplitudes (aid01), 2 intervals and
-- durations (aid02), 3 CSE intervals (aid03), 4 CSE intervals with noise (aid04).
create table testing_master (aid integer, testing_header_code text not null default '',
  testing_name text not null default '', language_code text not null default '',
  windows_form_type_aid integer, sequence integer);
insert into testing_master values
  (1, 'IEC 60601-2-25', 'CTS Amplitudes', 'en-US', 1, 1),
  (2, 'IEC 60601-2-25', 'CTS Intervals and Durations', 'en-US', 2, 2),
  (3, 'IEC 60601-2-25', 'CSE Intervals', 'en-US', 3, 3),
  (4, 'IEC 60601-2-25', 'CSE Intervals with Noise', 'en-US', 4, 4);

create table current_selected_doc (aid integer, current_testing_header_code text not null default '',
  current_selected_testing_master_aid integer, current_selected_language_code text not null default '',
  if_auto_tracking integer, selected_tab_index integer);
insert into current_selected_doc values (1, 'IEC 60601-2-25', 2, 'en-US', 1, 0);

create table verify_if_third_party_licensed (aid integer, check_name text not null default '',
  verify_time text not null default '');
insert into verify_if_third_party_licensed values (1, 'CTS', ''), (2, 'CSE', '');

create table license_data_mivoza (aid integer, license_id text not null default '',
  password text not null default '', start_date text not null default '',
  expired_date text not null default '', customer_display_name text not null default '',
  customer_register_machine_id text not null default '', customer_register_time text not null default '',
  customer_last_verify_time text not null default '');

-- Code lists ----------------------------------------------------------------------

create table wave_code (aid integer, wave_code text not null default '',
  type_code text not null default '', sequence integer);
insert into wave_code select n, c, '1', n from unnest(array['ANE20000', 'ANE20001', 'ANE20002',
  'CAL05000', 'CAL10000', 'CAL15000', 'CAL20000', 'CAL20002', 'CAL20100', 'CAL20110', 'CAL20160',
  'CAL20200', 'CAL20210', 'CAL20260', 'CAL20500', 'CAL30000', 'CAL50000']) with ordinality t(c, n);

-- Sequence order matters: import, export and the transformation take P1..T in
-- this order and J last.
create table amplitude_code (aid integer, amplitude_code text not null default '',
  amplitude_name text not null default '', sequence integer);
insert into amplitude_code select n, c || '_amplitude', c || ' amplitude', n
  from unnest(array['P1', 'P2', 'Q', 'R', 'S', 'ST20', 'ST40', 'ST60', 'ST80', 'T', 'J']) with ordinality t(c, n);

create table duration_code (aid integer, duration_code text not null default '',
  duration_name text not null default '', sequence integer);
insert into duration_code select n, c || '_duration', c || ' duration', n
  from unnest(array['Q', 'R', 'S']) with ordinality t(c, n);

create table Pms_code (aid integer, duration_code text not null default '',
  duration_name text not null default '', sequence integer);
insert into Pms_code select n, c || '_ms', c || ' ms', n
  from unnest(array['PD', 'PRI', 'QRSD', 'QT']) with ordinality t(c, n);

-- aid 1..12 is the lead number the result lines keep in lead_code.
create table lead_code (aid integer, lead_code text not null default '',
  lead_name text not null default '', sequence integer);
insert into lead_code select n, 'lead' || lpad(n::text, 2, '0') || 'v', c, n
  from unnest(array['I', 'II', 'III', 'aVR', 'aVL', 'aVF', 'V1', 'V2', 'V3', 'V4', 'V5', 'V6'])
  with ordinality t(c, n);

-- if_nosise=1 marks the ten records of the noise test.
create table CSE_code (aid integer, CSE_code text not null default '', if_nosise integer, sequence integer);
insert into CSE_code select n, 'CSE' || lpad(n::text, 3, '0'),
  case when n in (8, 11, 13, 14, 15, 21, 26, 27, 42, 61) then 1 else 0 end, n
  from generate_series(1, 100) n;

create table noise_code (aid integer, noise_code text not null default '',
  noise_name text not null default '', if_nosise integer, if_current_not_selected integer,
  sequence integer);
insert into noise_code values
  (1, 'N1', '50Hz noise 25uV peak', 1, 0, 1),
  (2, 'N2', '60Hz noise 25uV peak', 1, 1, 2),
  (3, 'N3', 'HF noise 15uVrms', 1, 0, 3),
  (4, 'N4', 'Baseline noise 0.3Hz 0.5mV peak', 1, 0, 4);

-- Reference values (placeholders, see the top) -------------------------------------

-- One row per wave and amplitude code (187): lead value and allowed difference, uV.
create table aid01_test_standard (aid integer, wave_code text not null default '',
  amplitude_code text not null default '',
  lead01v numeric, lead02v numeric, lead03v numeric, lead04v numeric, lead05v numeric, lead06v numeric,
  lead07v numeric, lead08v numeric, lead09v numeric, lead10v numeric, lead11v numeric, lead12v numeric,
  lead01v_difference numeric, lead02v_difference numeric, lead03v_difference numeric,
  lead04v_difference numeric, lead05v_difference numeric, lead06v_difference numeric,
  lead07v_difference numeric, lead08v_difference numeric, lead09v_difference numeric,
  lead10v_difference numeric, lead11v_difference numeric, lead12v_difference numeric);
insert into aid01_test_standard
select row_number() over (order by w.sequence, a.sequence), w.wave_code, a.amplitude_code,
       v, v, v, v, v, v, v, v, v, v, v, v, d, d, d, d, d, d, d, d, d, d, d, d
  from wave_code w cross join amplitude_code a
 cross join lateral (select (case a.amplitude_code when 'P1_amplitude' then 150 when 'P2_amplitude' then 100
          when 'Q_amplitude' then -100 when 'R_amplitude' then 1000 when 'S_amplitude' then -250
          when 'T_amplitude' then 300 else 0 end)
        * (case when w.wave_code like 'CAL%' then substr(w.wave_code, 4, 2)::int else 10 end) / 10 as v) x
 cross join lateral (select greatest(25, abs(x.v) / 20) as d) y;

-- One row per wave (17): global intervals, ms.
create table aid02_test_standard_PartOne (aid integer, wave_code text not null default '',
  PD_ms_standard numeric, PRI_ms_standard numeric, QRSD_ms_standard numeric, QT_ms_standard numeric);
insert into aid02_test_standard_PartOne
select aid, wave_code, 100 + aid % 3 * 5, 160 + aid % 4 * 5, 100 + aid % 2 * 4, 400 + aid % 5 * 6 from wave_code;

-- One row per wave and duration code (51): per-lead durations, ms.
create table aid02_test_standard_PartTwo (aid integer, wave_code text not null default '',
  duration_code text not null default '',
  lead01v_standard numeric, lead02v_standard numeric, lead03v_standard numeric, lead04v_standard numeric,
  lead05v_standard numeric, lead06v_standard numeric, lead07v_standard numeric, lead08v_standard numeric,
  lead09v_standard numeric, lead10v_standard numeric, lead11v_standard numeric, lead12v_standard numeric);
insert into aid02_test_standard_PartTwo
select row_number() over (order by w.sequence, d.sequence), w.wave_code, d.duration_code, v, v, v, v, v, v, v, v, v, v, v, v
  from wave_code w cross join duration_code d
 cross join lateral (select (array[20, 50, 30])[d.sequence] + w.aid % 3 * 2 as v) x;

-- One row per CSE record (100; the CSE licence check wants exactly 100), ms.
create table aid03_test_standard (aid integer, CSE_code text not null default '',
  PD_ms_standard integer, PRI_ms_standard integer, QRSD_ms_standard integer, QT_ms_standard integer,
  sequence integer);
insert into aid03_test_standard
select aid, CSE_code, 90 + aid * 7 % 40, 140 + aid * 11 % 60, 80 + aid * 5 % 40, 360 + aid * 13 % 80, sequence
  from CSE_code;

-- Inputs (entered values are text, '' when empty) --------------------------------

-- wave x amplitude code x record line 0..5 (1122 rows); record line 0 is digital.
create table aid01_test (aid integer, wave_code text not null default '', record_line integer,
  amplitude_code text not null default '', amplitude_type_name text not null default '',
  lead01v text not null default '', lead02v text not null default '', lead03v text not null default '',
  lead04v text not null default '', lead05v text not null default '', lead06v text not null default '',
  lead07v text not null default '', lead08v text not null default '', lead09v text not null default '',
  lead10v text not null default '', lead11v text not null default '', lead12v text not null default '',
  sequence integer);
insert into aid01_test (aid, wave_code, record_line, amplitude_code, amplitude_type_name, sequence)
select row_number() over (order by w.sequence, a.sequence, r), w.wave_code, r, a.amplitude_code, a.amplitude_name, a.sequence
  from wave_code w cross join amplitude_code a cross join generate_series(0, 5) r;

-- wave x record line x lead (1224 rows), the same inputs one lead per row.
create table aid01_test_transformation (aid integer, wave_code text not null default '',
  record_line integer, lead_code text not null default '', lead_type_name text not null default '',
  P1_amplitude text not null default '', P2_amplitude text not null default '',
  Q_amplitude text not null default '', R_amplitude text not null default '',
  S_amplitude text not null default '', J_amplitude text not null default '',
  ST20_amplitude text not null default '', ST40_amplitude text not null default '',
  ST60_amplitude text not null default '', ST80_amplitude text not null default '',
  T_amplitude text not null default '', sequence integer);
insert into aid01_test_transformation (aid, wave_code, record_line, lead_code, lead_type_name, sequence)
select n, wave_code, r, lead_code, lead_name, n from (
  select row_number() over (order by w.sequence, r, l.aid) n, w.wave_code, r, l.lead_code, l.lead_name
    from wave_code w cross join generate_series(0, 5) r cross join lead_code l) t;

-- wave x record line (102 rows; the page rebuilds the table unless it has 102).
create table aid02_test_PartOne (aid integer, wave_code text not null default '', record_line integer,
  PD_ms_input text not null default '', PRI_ms_input text not null default '',
  QRSD_ms_input text not null default '', QT_ms_input text not null default '', sequence integer);
insert into aid02_test_PartOne (aid, wave_code, record_line, sequence)
select n, wave_code, r, n from (
  select row_number() over (order by w.sequence, r) n, w.wave_code, r
    from wave_code w cross join generate_series(0, 5) r) t;

-- wave x duration code x record line (306 rows; rebuilt unless it has 306).
create table aid02_test_PartTwo (aid integer, wave_code text not null default '', record_line integer,
  duration_code text not null default '', duration_type_name text not null default '',
  lead01v text not null default '', lead02v text not null default '', lead03v text not null default '',
  lead04v text not null default '', lead05v text not null default '', lead06v text not null default '',
  lead07v text not null default '', lead08v text not null default '', lead09v text not null default '',
  lead10v text not null default '', lead11v text not null default '', lead12v text not null default '',
  sequence integer);
insert into aid02_test_PartTwo (aid, wave_code, record_line, duration_code, duration_type_name, sequence)
select n, wave_code, r, duration_code, duration_name, n from (
  select row_number() over (order by w.sequence, d.sequence, r) n, w.wave_code, r, d.duration_code, d.duration_name
    from wave_code w cross join duration_code d cross join generate_series(0, 5) r) t;

-- wave x record line x lead (1224 rows).
create table aid02_test_PartTwo_transformation (aid integer, wave_code text not null default '',
  record_line integer, lead_code text not null default '', lead_type_name text not null default '',
  Q_duration text not null default '', R_duration text not null default '',
  S_duration text not null default '', sequence integer);
insert into aid02_test_PartTwo_transformation (aid, wave_code, record_line, lead_code, lead_type_name, sequence)
select aid, wave_code, record_line, lead_code, lead_type_name, sequence from aid01_test_transformation;

-- CSE record, record line 0 (100 rows).
create table aid03_test (aid integer, CSE_code text not null default '', record_line integer,
  PD_ms_input text not null default '', PRI_ms_input text not null default '',
  QRSD_ms_input text not null default '', QT_ms_input text not null default '', sequence integer);
insert into aid03_test (aid, CSE_code, record_line, sequence) select aid, CSE_code, 0, sequence from CSE_code;

-- noise CSE record x noise code x record line 0..5 (10 x 4 x 6 = 240 rows).
create table aid04_test (aid integer, CSE_code text not null default '', noise_code text not null default '',
  record_line integer, noise_name text not null default '', PD_ms_input text not null default '',
  QRSD_ms_input text not null default '', QT_ms_input text not null default '', sequence integer);
insert into aid04_test (aid, CSE_code, noise_code, record_line, noise_name, sequence)
select n, CSE_code, noise_code, r, noise_name, n from (
  select row_number() over (order by c.sequence, z.sequence, r) n, c.CSE_code, z.noise_code, r, z.noise_name
    from CSE_code c cross join noise_code z cross join generate_series(0, 5) r
   where c.if_nosise = 1 and z.if_nosise = 1) t;

-- Results (the compare steps only UPDATE the masters and the lines) --------------

-- amplitude code x record line 0..5 (66 rows).
create table aid01_test_result_master (aid integer, amplitude_code text not null default '',
  record_line integer, test_result text not null default '', test_result_desccription text not null default '',
  total_should_tested_records integer, total_tested_records integer, total_tested_valid_records integer,
  pass_records integer, fail_records integer, excluded_records integer, pass_rate numeric,
  remaining_untested_records integer, sequence integer);
insert into aid01_test_result_master
select n, amplitude_code, r, 'N', '', 204, 0, 0, 0, 0, 0, 0, 204, n from (
  select row_number() over (order by r, a.sequence) n, a.amplitude_code, r
    from amplitude_code a cross join generate_series(0, 5) r) t;

-- wave x amplitude code x lead 1..12 x record line 0..5 (13464 rows): per amplitude
-- code and record line 17 x 12 = 204 lines (192 without CAL50000).
create table aid01_test_result_master_line (aid integer, wave_code text not null default '',
  amplitude_code text not null default '', lead_code integer, record_line integer,
  testing_input_value text not null default '', compare_standard_value text not null default '',
  standard_range text not null default '', result_difference numeric, if_removed integer,
  test_result text not null default '', sequence integer);
insert into aid01_test_result_master_line
select n, wave_code, amplitude_code, l, r, '0', v::text, d::text, 0, 0, 'N', n from (
  select row_number() over (order by w.sequence, a.sequence, l, r) n, w.wave_code, a.amplitude_code, l, r,
         s.lead01v v, s.lead01v_difference d
    from wave_code w cross join amplitude_code a cross join generate_series(1, 12) l cross join generate_series(0, 5) r
    join aid01_test_standard s on s.wave_code = w.wave_code and s.amplitude_code = a.amplitude_code) t;
-- the compare steps update these lines one by one on this key
create index on aid01_test_result_master_line (wave_code, amplitude_code, lead_code, record_line);

-- (Pms codes then duration codes) x record line 0..5 (42 rows). Lines wanted per
-- record line: 17 per Pms code, 204 per duration code (17 x 12 leads).
create table aid02_test_result_master (aid integer, duration_code text not null default '',
  record_line integer, test_result text not null default '', test_result_desccription text not null default '',
  total_should_tested_records integer, total_tested_valid_records integer, excluded_records integer,
  excluded_records_standard integer, remaining_untested_records integer, sequence integer,
  standard_Mean numeric, standard_STD numeric, result_Mean numeric, result_STD numeric);
insert into aid02_test_result_master
select row_number() over (order by r, k, seq), code, r, 'N', '', should, 0, 0, ex, should,
       row_number() over (order by r, k, seq), m, sd, 0, 0
  from (select 1 k, sequence seq, duration_code code, 17 should, 0 ex,
               (array[10, 10, 6, 12])[sequence] m, (array[15, 10, 10, 30])[sequence] sd from Pms_code
        union all
        select 2, sequence, duration_code, 204, 4, 6, 10 from duration_code) c
 cross join generate_series(0, 5) r;

-- Per wave: duration code x lead 1..12 x record line, then Pms code x record line
-- with lead_code 0 (17 x (216 + 24) = 4080 rows).
create table aid02_test_result_master_line (aid integer, wave_code text not null default '',
  duration_code text not null default '', lead_code integer, record_line integer,
  testing_input_value text not null default '', if_removed integer, sequence integer,
  if_entered_valid integer, compare_standard_value numeric, result_difference numeric,
  result_difference_absolute numeric);
insert into aid02_test_result_master_line
select n, wave_code, code, l, r, '0', 0, n, 0, 0, 0, 0 from (
  select row_number() over (order by w.sequence, k, seq, l, r) n, w.wave_code, code, l, r
    from wave_code w cross join generate_series(0, 5) r cross join (
         select 1 k, d.sequence seq, d.duration_code code, l from duration_code d cross join generate_series(1, 12) l
         union all select 2, sequence, duration_code, 0 from Pms_code) c) t;
create index on aid02_test_result_master_line (wave_code, duration_code, lead_code, record_line);

-- Pms code (4 rows), 100 lines each.
create table aid03_test_result_master (aid integer, duration_code text not null default '',
  test_result text not null default '', test_result_desccription text not null default '',
  total_should_tested_records integer, total_tested_valid_records integer, excluded_records integer,
  excluded_records_standard integer, remaining_untested_records integer, sequence integer,
  standard_Mean numeric, standard_STD numeric, result_Mean numeric, result_STD numeric);
insert into aid03_test_result_master
select aid, duration_code, 'N', '', 100, 0, 0, 8, 100, sequence,
       (array[10, 10, 10, 25])[sequence], (array[15, 10, 10, 30])[sequence], 0, 0 from Pms_code;

-- CSE record x Pms code (400 rows).
create table aid03_test_result_master_line (aid integer, CSE_code text not null default '',
  duration_code text not null default '', testing_input_value numeric, if_removed integer, sequence integer,
  if_entered_valid integer, compare_standard_value numeric, result_difference numeric,
  result_difference_absolute numeric);
insert into aid03_test_result_master_line
select n, CSE_code, duration_code, 0, 0, n, 0, 0, 0, 0 from (
  select row_number() over (order by c.sequence, p.sequence) n, c.CSE_code, p.duration_code
    from CSE_code c cross join Pms_code p) t;

-- Filled by the noise compare (delete, then one row per aid04_test row).
create table aid04_test_result_line (aid integer, CSE_code text not null default '',
  noise_code text not null default '', noise_name text not null default '',
  PD_ms_input text not null default '', QRSD_ms_input text not null default '',
  QT_ms_input text not null default '', sequence integer);
