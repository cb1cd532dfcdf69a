/*
 * Runs the farm calculations from the command line. For each farm file named after an option, it
 * calls reset_values, reads the file's NAME = value lines into the public static fields of
 * Global_calculations through reflection, runs that option's calculation steps and prints every
 * public field. read_farm turns each line into a value through convert_value. When the file sets
 * animal_type, read_farm then copies that animal's constants into the shared factor fields. All
 * state lives in those static fields, so farms are handled one after another, and the first
 * unreadable file ends the run with exit code 1.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Farms
{
    /// <summary>
    /// The start: reads each farm file into the fields of Global_calculations, runs one option on
    /// it and prints every public field.
    /// </summary>
    static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // manual is accepted only as the sole argument; any extra argument makes it fall
            // through to the usage check.
            if (args.Length == 1 && args[0] == "manual")
            {
                Global_calculations.load_manual();
                return 0;
            }
            // At least one farm must follow a known option, so an option on its own is a usage
            // error.
            if (args.Length < 2 || (args[0] != "option1" && args[0] != "option4" && args[0] != "option5"))
            {
                Console.Error.WriteLine("usage: Farms.exe option1|option4|option5 FARM... | Farms.exe manual");
                return 1;
            }
            for (int f = 1; f < args.Length; f++)
            {
                // The reset comes before the read, so it cannot overwrite the figures the file
                // gives.
                Global_calculations.reset_values();
                if (!read_farm(args[f]))
                {
                    // Farms before this one have already been printed; the rest are not run.
                    return 1;
                }
                Global_calculations.calculation();
                if (args[0] == "option1")
                {
                    Global_calculations.calculation_slide_12();
                }
                else if (args[0] == "option4")
                {
                    // The option4 steps run in this order, which the onsite test repeats step by
                    // step.
                    Global_calculations.calculation_slide_18_29();
                    Global_calculations.calculation_input4();
                    Global_calculations.calculation_input4_slide34();
                    Global_calculations.option4_final();
                }
                else
                {
                    // Only option5 can reach here, because the usage check has already rejected
                    // every other option.
                    Global_calculations.word_file_option5();
                }
                print_fields();
            }
            return 0;
        }

        /// <summary>
        /// Reads NAME = value lines into the fields of Global_calculations. The first line that
        /// cannot be read is reported on standard error and false is returned. A farm that names
        /// its animal_type gets that animal's factors.
        /// </summary>
        public static bool read_farm(string file)
        {
            // A later line for the same name overwrites an earlier one, which the tests rely on to
            // override example figures.
            string[] lines = File.ReadAllLines(file);
            bool animal_given = false;
            for (int n = 0; n < lines.Length; n++)
            {
                // Whitespace-only lines are skipped, but they still count toward the line number
                // in an error.
                if (lines[n].Trim() == "")
                {
                    continue;
                }
                int equals = lines[n].IndexOf('=');
                FieldInfo field = null;
                object value = null;
                // A line without '=' (IndexOf gives -1) or starting with '=' leaves field and
                // value null, so it is reported below. For example, "population = 100" looks up
                // population and passes "100".
                if (equals > 0)
                {
                    field = typeof(Global_calculations).GetField(lines[n].Substring(0, equals).Trim(), BindingFlags.Public | BindingFlags.Static);
                    value = convert_value(field, lines[n].Substring(equals + 1).Trim());
                }
                if (value == null)
                {
                    // n + 1 makes the reported line number start at 1.
                    Console.Error.WriteLine(file + ":" + (n + 1) + ": cannot read \"" + lines[n] + "\"");
                    return false;
                }
                field.SetValue(null, value);
                if (field.Name == "animal_type")
                {
                    animal_given = true;
                }
            }
            if (animal_given)
            {
                // The factors are set after every line has been read, so they replace any
                // FEN_CON_DSL, EF_CH4_FER or other factor lines the file also gives, whatever
                // their order.
                set_animal_factors();
            }
            return true;
        }

        // Sets the per-animal factors that the calculations read from the animal_type's constants.
        static void set_animal_factors()
        {
            if (Global_calculations.animal_type == "COW")
            {
                set_factors(Global_calculations.FEN_CON_COW_DSL, Global_calculations.FEN_CON_COW_LPG, Global_calculations.EF_CH4_FER_COW, Global_calculations.EF_CH4_MAN_COW, Global_calculations.EF_N2O_MAN_COW, Global_calculations.WST_BULK_COW);
            }
            else if (Global_calculations.animal_type == "PIG")
            {
                set_factors(Global_calculations.FEN_CON_PIG_DSL, Global_calculations.FEN_CON_PIG_LPG, Global_calculations.EF_CH4_FER_PIG, Global_calculations.EF_CH4_MAN_PIG, Global_calculations.EF_N2O_MAN_PIG, Global_calculations.WST_BULK_PIG);
            }
            else
            {
                // convert_value admits only COW, PIG and POU, so this branch serves POU.
                set_factors(Global_calculations.FEN_CON_POU_DSL, Global_calculations.FEN_CON_POU_LPG, Global_calculations.EF_CH4_FER_POU, Global_calculations.EF_CH4_MAN_POU, Global_calculations.EF_N2O_MAN_POU, Global_calculations.WST_BULK_POU);
            }
        }

        /// <summary>
        /// Copies one animal's six constants into the generic factor fields.
        /// </summary>
        static void set_factors(double fen_con_dsl, double fen_con_lpg, double ef_ch4_fer, double ef_ch4_man, double ef_n2o_man, double wst_bulk)
        {
            Global_calculations.FEN_CON_DSL = fen_con_dsl;
            Global_calculations.FEN_CON_LPG = fen_con_lpg;
            Global_calculations.EF_CH4_FER = ef_ch4_fer;
            Global_calculations.EF_CH4_MAN = ef_ch4_man;
            Global_calculations.EF_N2O_MAN = ef_n2o_man;
            Global_calculations.WST_BULK = wst_bulk;
        }

        // The value for an int, double or string field, or null when it does not convert or
        // names no known animal_type.
        static object convert_value(FieldInfo field, string text)
        {
            int int_value;
            double double_value;
            // An unknown name gives a null field here. The text has already been trimmed, so
            // "population =" arrives as "".
            if (field == null || text == "")
            {
                return null;
            }
            // "1.5" fails the integer parse for an int field and falls through to the final null,
            // because the field is not double or string.
            if (field.FieldType == typeof(int) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int_value))
            {
                return int_value;
            }
            // NumberStyles.Float in the invariant culture takes "2.5" or "1e3" but not "1,000".
            if (field.FieldType == typeof(double) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double_value))
            {
                return double_value;
            }
            // Checked before the string case, so animal_type takes only these three exact
            // upper-case names.
            if (field.Name == "animal_type" && text != "COW" && text != "PIG" && text != "POU")
            {
                return null;
            }
            if (field.FieldType == typeof(string))
            {
                return text;
            }
            // Fields of any other type, such as yearly lists, get null, so a file cannot set them.
            return null;
        }

        // Prints every public field as NAME = value, and each yearly list as its values in order.
        static void print_fields()
        {
            foreach (FieldInfo field in typeof(Global_calculations).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                object value = field.GetValue(null);
                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                // Lists are joined with ", ", so A_N holding 1, 2, 3 prints "A_N = 1, 2, 3".
                if (value is ArrayList)
                {
                    text = "";
                    foreach (object row in (ArrayList)value)
                    {
                        text = text + (text == "" ? "" : ", ") + Convert.ToString(row, CultureInfo.InvariantCulture);
                    }
                }
                Console.WriteLine(field.Name + " = " + text);
            }
        }
    }
}
