/*
 * xUnit tests that run Program.Main as a user would, with standard output and error captured, or
 * call read_farm and the calculation steps directly. Each farm is a temporary file built from the
 * farm.txt example beside the test assembly, with extra lines appended to override its figures.
 * For option4, which shows message boxes, a Forms timer closes each box and records its caption
 * and text. The tests then check the exit code, the printed text and the static fields of
 * Global_calculations that the run leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The calculations keep their state in static fields, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Farms.Tests
{
    public class JobTests
    {
        /// <summary>
        /// farm.txt and the guide are looked up from the directory the test assembly runs from.
        /// </summary>
        static string folder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Filled by start after each run, so they hold only the latest run's text.
        /// </summary>
        string output = "";
        string errors = "";

        public JobTests()
        {
            // Expected strings built from doubles, such as the lifetime cost in a box, then format
            // with '.' as the decimal separator, matching print_fields.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        // examples/farm.txt followed by the given lines, which override its figures.
        static string farm(params string[] lines)
        {
            List<string> all = new List<string>(File.ReadAllLines(Path.Combine(folder, "farm.txt")));
            all.AddRange(lines);
            return farm_of(all.ToArray());
        }

        static string farm_of(params string[] lines)
        {
            // Each call gives a new file name, so an error line that starts with that name belongs
            // to this case alone.
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return file;
        }

        // Runs the start as a user does, keeping what it prints.
        int start(params string[] args)
        {
            StringWriter out_writer = new StringWriter();
            StringWriter error_writer = new StringWriter();
            TextWriter old_out = Console.Out;
            TextWriter old_error = Console.Error;
            Console.SetOut(out_writer);
            Console.SetError(error_writer);
            try
            {
                // The finally block restores the console and keeps the partial output even when
                // Main throws.
                return Program.Main(args);
            }
            finally
            {
                Console.SetOut(old_out);
                Console.SetError(old_error);
                output = out_writer.ToString();
                errors = error_writer.ToString();
            }
        }

        // Runs the start and closes each message box it shows, returning their caption and text.
        List<string> start_closing_boxes(params string[] args)
        {
            List<string> boxes = new List<string>();
            // A Forms timer ticks only while this thread runs a message loop, as a modal message
            // box does, so each tick comes while Main waits on a box.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // The open forms are copied first, because closing a form changes
                // Application.OpenForms during the loop.
                List<Form> forms = new List<Form>();
                foreach (Form open in Application.OpenForms)
                {
                    forms.Add(open);
                }
                foreach (Form form in forms)
                {
                    // Mono's message box form keeps its text in this field.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // A form without that field is recorded with an empty text after its caption.
                    boxes.Add(form.Text + ": " + (text == null ? "" : text.GetValue(form)));
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                // The exit code is checked inside the try, so the timer is disposed even when the
                // assertion fails.
                Assert.Equal(0, start(args));
            }
            finally
            {
                // Disposing stops the timer, so it cannot tick into a later test.
                timer.Dispose();
            }
            return boxes;
        }

        [Fact]
        public void option1_gives_the_farm_today_and_with_a_digester()
        {
            // ADD_TH = 0 is appended after farm.txt's own lines and so overrides them.
            Assert.Equal(0, start("option1", farm("ADD_TH = 0")));

            // 100 cows x 79 x 21 / 1000
            Assert.Equal(165.9, Global_calculations.GHG_CH4_FER, 9);
            // print_fields writes the same value with the invariant culture.
            Assert.Contains("GHG_CH4_FER = 165.9" + Environment.NewLine, output);
            // The digester only adds AD_EN_CON + ADD_EL = 25,000 kWh of grid electricity.
            Assert.Equal(78.94 * 25000 * 3.6 / 1000 / 1000, Global_calculations.EN_CO2_DIF, 9);
            Assert.Equal(Global_calculations.GHG_TOT_AD - Global_calculations.GHG_TOT, Global_calculations.GHG_TOT_DIF, 9);
            // 1825 / 1.55 is WST_VOL for a cow farm treating 1825 t, as the animal test pairs
            // WST_VOL with WST_PROD / 1.55. The expected cost is 120 times that, 1177.42 x 120,
            // about 141,290.
            Assert.Equal(120 * 1825 / 1.55, Global_calculations.WST_MNG_COST, 6);
        }

        [Fact]
        public void option4_shows_the_verdicts_over_the_plant_life()
        {
            // With IR and MDR at 0, each lifetime figure is a plain sum of three equal years,
            // which the checks below use.
            List<string> boxes = start_closing_boxes("option4", farm("LIFE = 3", "IR = 0", "MDR = 0"));

            // The GHG verdict box comes first, then the financial one.
            Assert.Equal(2, boxes.Count);
            Assert.StartsWith("GREEN HOUSE EMISSIONS RESULTS:  The optimum choice for greenhouse gases emissions is to use anaerobic digestion that is offsite.", boxes[0]);
            Assert.StartsWith("FINANCIAL RESULTS:  The optimum choice  financially is", boxes[1]);
            Assert.Contains("Total lifetime cost without anaerobic digestion = " + Global_calculations.COST_NOAD_LIFE, boxes[1]);
            Assert.Equal(Global_calculations.GHG_TOT_OFF_LIFE, Global_calculations.BEST_GHG);
            Assert.Equal(Math.Min(Global_calculations.COST_NOAD_LIFE, Math.Min(Global_calculations.BAL_AD_LIFE, Global_calculations.COST_OFF_LIFE)), Global_calculations.BEST_COST);
            // Every lifetime figure covers the same three years.
            Assert.Equal(3 * Global_calculations.TOT_COST_NOAD, Global_calculations.COST_NOAD_LIFE, 6);
            Assert.Equal(3 * Global_calculations.COST_OFFSITE, Global_calculations.COST_OFF_LIFE, 6);
            Assert.Equal(3 * Global_calculations.GHG_TOT_AD, Global_calculations.GHG_TOT_AD_LIFE, 9);
            // A_N holds the year numbers 1 to LIFE.
            Assert.Contains("A_N = 1, 2, 3" + Environment.NewLine, output);
        }

        [Fact]
        public void onsite_running_cost_and_balance()
        {
            // The steps are called directly, without option4_final, so no message box appears and
            // no timer is needed.
            Assert.True(Program.read_farm(farm("EL_SOLD = 1000000", "LOAN_PAY = 200000")));
            Global_calculations.calculation();
            Global_calculations.calculation_slide_18_29();
            Global_calculations.calculation_input4();
            Global_calculations.calculation_input4_slide34();

            // The land rent and the digester's own GHG cost, with a 17.5% overhead.
            double costs = Global_calculations.EN_COST_AD + 10 * 500 + Global_calculations.CHP_MAINT_COST + Global_calculations.GHG_TOT_AD * 2 + Global_calculations.OPER_COST;
            // The overhead is 17.5% of the final running cost. For example, costs of 82,500 give
            // 82,500 / 0.825 = 100,000, with an overhead of 17,500.
            Assert.Equal(costs / (1 - 0.175), Global_calculations.RUN_COST, 6);
            Assert.Equal(0.175 * Global_calculations.RUN_COST, Global_calculations.OVER_COST, 6);
            // Tax lowers a profit: the last year has no loan and a positive balance.
            double pretax = 135000 - Global_calculations.TOT_ANNUAL_AD;
            Assert.Equal(pretax, Global_calculations.PRETAX_BALANCE, 6);
            // Index 19 is the last of the farm's twenty years, and its tax takes 5% of the profit.
            Assert.Equal(pretax * (1 - 0.05), (double)Global_calculations.A_BALANCE[19], 6);
            // A loss is not taxed: the first year carries the loan.
            Assert.Equal(0.0, (double)Global_calculations.A_TAX_COST[0]);
            Assert.Equal(135000 - Global_calculations.TOT_ANNUAL_AD_LOAN, (double)Global_calculations.A_BALANCE[0], 6);
        }

        [Fact]
        public void option5_writes_the_summary()
        {
            // The summary text appears on standard output, with paragraph marks printed as \n.
            Assert.Equal(0, start("option5", farm()));

            // Figures use the grouped, rounded form that double_conversion gives, as in 1,825.
            Assert.Contains("Total amount of waste treated annually (t) : 1,825\nPotential annual biogas production (m3) : 60,000\nBiogas estimation based on : volatile solids", output);
            // GHG_MAN = 100 x (16 x 21 + 2.357 x 310) / 1000 = 106.667
            Assert.Contains("Emissions not emitted from other manure management systems (t CO2 eq.) : 107", output);
            Assert.Contains("\n1. The above results have been estimated using a theoretical general approach", output);
            Assert.Contains("\n2. For small quantities of waste", output);
        }

        [Fact]
        public void a_second_farm_holds_none_of_the_first_rows()
        {
            // Two farms in one run: the second has LIFE = 2, so any third or later year left from
            // the first farm would show in the lists.
            start_closing_boxes("option4", farm(), farm("LIFE = 2", "LAND_RENT = 20"));

            Assert.Equal(new object[] { 1, 2 }, Global_calculations.A_N.ToArray());
            // Every year of the second farm has the same running cost.
            Assert.Equal(new object[] { Global_calculations.RUN_COST, Global_calculations.RUN_COST }, Global_calculations.A_RUN_COST.ToArray());
        }

        [Fact]
        public void number_display()
        {
            // Zero and values below 1 keep their significant digits; "1234.6" is rounded to a
            // whole number and grouped.
            Assert.Equal("0.00", Global_calculations.double_conversion("0"));
            Assert.Equal("0.25", Global_calculations.double_conversion("0.25"));
            Assert.Equal("0.0004", Global_calculations.double_conversion("0.0004"));
            Assert.Equal("1,235", Global_calculations.double_conversion("1234.6"));

            // The asserts show a count of decimals for values below 1 (0.4 gives 1, 0.04 gives 2,
            // 0.004 gives 3) and 0 for 2.
            Assert.Equal(1, Global_calculations.double_conversion_int("0.4"));
            Assert.Equal(2, Global_calculations.double_conversion_int("0.04"));
            Assert.Equal(3, Global_calculations.double_conversion_int("0.004"));
            Assert.Equal(0, Global_calculations.double_conversion_int("2"));
        }

        [Fact]
        public void a_line_that_cannot_be_read_stops_the_farm()
        {
            // A misspelt name, non-numeric text, a fraction for an int field, an empty value, no
            // '=' and a list field are each refused.
            string[] bad_lines = { "populaton = 100", "population = many", "population = 1.5", "population =", "population 100", "A_N = 1" };
            foreach (string line in bad_lines)
            {
                string file = farm_of("population = 100", "", line);
                Assert.Equal(1, start("option1", file));
                Assert.Contains(file + ":3:", errors);
                // Reading fails before any field is printed, so nothing reaches standard output.
                Assert.Equal("", output);
            }

            // An unknown option and an empty argument list both print the usage line and return 1.
            Assert.Equal(1, start("option9", farm()));
            Assert.Equal(1, start());
            Assert.Contains("usage:", errors);
        }

        [Fact]
        public void the_animal_type_sets_the_factors()
        {
            // Each row gives an animal, the EF_CH4_FER constant it should set and its WST_BULK.
            object[][] animals = { new object[] { "COW", 79.0, 1.55 }, new object[] { "PIG", 1.5, 0.973 }, new object[] { "POU", 0.03, 0.546 } };
            foreach (object[] animal in animals)
            {
                Assert.Equal(0, start("option1", farm_of("animal_type = " + animal[0], "population = 100", "WST_PROD = 1000")));
                Assert.Equal(100 * (double)animal[1] * 21 / 1000, Global_calculations.GHG_CH4_FER, 9);
                Assert.Equal(1000 / (double)animal[2], Global_calculations.WST_VOL, 9);
                // GHG_TOT_DIF is expected to be a real number for each animal.
                Assert.False(double.IsNaN(Global_calculations.GHG_TOT_DIF));
            }

            // A farm without animal_type keeps the figures it gives.
            Assert.Equal(0, start("option1", farm_of("population = 10", "EF_CH4_FER = 50", "WST_BULK = 2", "WST_PROD = 100")));
            Assert.Equal(10.5, Global_calculations.GHG_CH4_FER, 9);
            Assert.Equal(50, Global_calculations.WST_VOL, 9);

            string goats = farm_of("population = 10", "animal_type = GOAT");
            Assert.Equal(1, start("option1", goats));
            Assert.Contains(goats + ":2:", errors);
        }

        [Fact]
        public void the_guide_ships_beside_the_program()
        {
            // CodeBase is where Farms.exe was loaded from, before any shadow copy, as load_manual reads it.
            string guide = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Global_calculations).Assembly.CodeBase).LocalPath), "FARMS_guide.pdf");
            // A PDF file begins with the %PDF- header.
            Assert.StartsWith("%PDF-", File.ReadAllText(guide));
        }
    }
}
