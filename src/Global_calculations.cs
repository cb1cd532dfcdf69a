/*
 * Holds, in public static fields, the factors, prices, defaults and working results of a farm
 * manure study that weighs three options over a project life: keeping current practice, building
 * an anaerobic digester on the farm, or sending waste to a digester elsewhere. The methods take no
 * parameters and return nothing; each reads fields an earlier call wrote and overwrites others, so
 * the order of calls matters. calculation sets the current-practice totals, and
 * calculation_slide_12 or calculation_slide_18_29 set the digester's energy use.
 * calculation_input4 then discounts the current yearly cost, calculation_input4_slide34 builds the
 * onsite yearly balance rows, and option4_final compares the lifetime figures and shows its
 * choices in message boxes. reset_values restores the defaults and empties the yearly lists; the
 * remaining methods format numbers, write a Word report and open a PDF guide.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;

using Word = Microsoft.Office.Interop.Word;



namespace Farms
{
    /// <summary>
    /// Every member is static, so the whole program shares one set of values; a method sees
    /// whatever an earlier call last wrote, and nothing returns to its starting value unless
    /// reset_values is called.
    /// </summary>
    class Global_calculations
    {
        #region
        //a String that contains the analysis for the best solution based on the GHG emmisions - Analysis Slide#39
        public static String best_ghg = "";
        //a String that contains the analysis for the best solution based on the Cost - Analysis Slide#39
        public static String best_cost = "";
        #endregion
        #region Variable for the energy calculations Option 1 , Option 2 and Option 3 and Option 4

//Information for biogas analysis per animal type

// The energy consumptions per actvity and per animal type
        // user_input is an integer that keeps the type of method selected for the biogas calculations
        public static int user_input;
        /// <summary>
        /// Inserted as is into the Word report after "Biogas estimation based on", so an empty
        /// string leaves nothing after that colon.
        /// </summary>
        public static String method = "";
/// <summary>
/// Feed Consumption (MJ/animal/day Lyberatos and Skiadas 1999)
/// </summary>
	public static int FEN_CON_COW = 565;
	/// <summary>
	/// The heat split in calculation_slide_12 and calculation_slide_18_29 reads the generic
	/// FEN_CON_DSL and FEN_CON_LPG fields further down, not these cow fields, so a value here
	/// reaches the results only once it is placed in those.
	/// </summary>
	public static double FEN_CON_COW_EL = 28.5;
	public static double FEN_CON_COW_DSL = 44.8;
	public static double FEN_CON_COW_LPG = 26.7;
	/// <summary>
	/// Diesel energy content and density multiply every diesel quantity before its emission factor;
	/// with 43 and 0.85, each unit of diesel use counts as 36.55.
	/// </summary>
	public static int DSL_EN_CONT = 43;
	public static double LPG_EN_CONT = 47.3;
	public static double DSL_DEN = 0.85;
	public static double LPG_DEN = 0.54;
	/// <summary>
	/// The methods read only the generic EF_CH4_FER, EF_CH4_MAN and EF_N2O_MAN, so these per-animal
	/// values change results only once they are placed there.
	/// </summary>
	public static int EF_CH4_FER_COW = 79;
	public static double EF_CH4_MAN_COW = 16.0;
	public static double EF_N2O_MAN_COW = 2.357;
	public static double FEN_CON_PIG = 60.6;
    public static double FEN_CON_PIG_EL = 28.7;
    public static double FEN_CON_PIG_DSL = 48.3;
    public static double FEN_CON_PIG_LPG = 23.0;
	public static double EF_CH4_FER_PIG = 1.5;
	public static double EF_CH4_MAN_PIG = 10.0;
	public static double EF_N2O_MAN_PIG = 0.2514;
	public static double FEN_CON_POU = 0.777;
	public static double FEN_CON_POU_EL = 28.3;
	public static double FEN_CON_POU_DSL = 41.3;
	public static double FEN_CON_POU_LPG = 30.4;
	public static double EF_CH4_FER_POU = 0.03;
    public static double EF_CH4_MAN_POU = 0.117;
	public static double EF_N2O_MAN_POU = 0.0188;
	/// <summary>
	/// Electricity factors apply to consumption scaled by 3.6 rather than to a fuel energy content
	/// times density, as every EL line in the methods shows.
	/// </summary>
	public static double EF_CO2_ELE = 78.94;
	public static double EF_CH4_ELE = 0.003;
	public static double EF_N2O_ELE = 0.0006;
    public static double EF_CO2_DSL = 74.1;
	public static double EF_CH4_DSL = 0.01;
	public static double EF_N2O_DSL = 0.0006;
	public static double EF_CO2_LPG = 63.1;
	public static double EF_CH4_LPG = 0.005;
	public static double EF_N2O_LPG = 0.0001;
    /// <summary>
    /// These multiply CH4 and N2O amounts into CO2-equivalent in every GHG_ line; although they are
    /// ints, each expression already has a double operand, so no integer arithmetic happens.
    /// </summary>
    public static int GWP_CH4 = 21;
    public static int GWP_N2O  = 310;
    public static double EFF_DSL = 85;
    public static double EFF_LPG = 85;
/// <summary>
/// Manure production (m3/animal/d, Aarnink et al. 1997)
/// </summary>
    public static double FWST_PROD_COW = 2.68;
    public static double WST_TS_COW = 14;
    public static double WST_VS_COW = 65;
    public static int FBG_WST_COW = 20;
    public static double WST_BULK_COW = 1.55;
    public static int WST_COD_COW = 191;
	public static double FWST_PROD_PIG = 3.094;
    public static double WST_TS_PIG = 5;
    public static double WST_VS_PIG = 70;
    public static int FBG_WST_PIG = 25;
		public static double WST_BULK_PIG = 0.973;
	public static int WST_COD_PIG = 40;
    public static double FWST_PROD_POU = 0.01254;
    public static double WST_TS_POU = 39;
    public static double WST_VS_POU = 63;
    public static int FBG_WST_POU = 40;
	public static double WST_BULK_POU = 0.546;
    public static int WST_COD_POU = 190;
/// <summary>
/// Specific energy consumption of an AD system (kWh/m3/anima, Christensen (2007)
/// </summary>
    public static int FAD_EN_CON = 469;
    public static double FBG_VS = 0.867;
	public static double FBG_COD = 0.55;
	public static double BG_CH4 = 60;
	public static double BG_CO2 = 40;
	public static double GEN_EFF_EL = 35;
	public static double GEN_EFF_TH = 50;
	public static double CH4_EN = 9.8;
	public static double CH4_DEN = 0.668;
	public static double CO2_DEN = 1.842;
	public static double DE = 95;
/// <summary>
/// GHG Cost
/// </summary>
    public static double DEF_GHG_COST = 2;
	public static String farm_name = "";
    public static double DEF_RATE = 10;
    public static double DEF_PER = 10;
    public static double DEF_IR = 1.83;
    public static double DEF_MDR = 6.5;		//DUR = Loan repayment duration (years)//PER = Loan payment period (period/year)
    public static double DEF_GF = 100;
	public static double DEF_EL_PRICE = 0.135;
	/// <summary>
	/// Current consumption is priced with these DEF_ buying prices in calculation and
	/// calculation_input4, while the onsite digester's energy bill in calculation_input4_slide34
	/// uses EL_BPRICE, DSL_BPRICE and LPG_BPRICE.
	/// </summary>
	public static double DEF_DSL_BPRICE = 1.419;
	public static double DEF_EL_BPRICE = 0.16953;
	public static double DEF_LPG_BPRICE = 0.68;
	public static double DEF_LAND_RENT = 10;
	public static double DEF_LAND_PRICE = 80;
	public static double DEF_RT_CM = 20;
	public static double DEF_RT_LAG = 100;
	public static double DEF_AD_HEIGHT = 6;
	public static double DEF_SAF_VOL = 25;
	public static double DEF_LIFE = 20;
	public static double DEF_TAX = 5;
	public static double WST_VOL_IN = 0;
	public static double GHG_COST = 0;
	public static double PAYOFF = 0;
	/// <summary>
	/// Flat yearly upkeep charged once for diesel and once for LPG whenever that fuel's current use
	/// is above zero, so with the default a farm using both fuels pays 400.
	/// </summary>
	public static double DEF_GEN_MAINT_COST = 200;
    /// <summary>
    /// Overhead percent: calculation_input4_slide34 divides the run-cost sum by 1 - DEF_OVER / 100,
    /// so overhead is this share of the final RUN_COST rather than of the sum; a value of 100
    /// divides by zero and gives Infinity.
    /// </summary>
    public static double DEF_OVER = 17.5;
	public static double DEF_AREA_CM = 24;
    public static double DEF_AREA_LAG = 7;
	public static double DEF_OTHAREA_CM = 66;
    public static double DEF_OTHAREA_LAG = 90;
	public static double DEF_CTRL_CM = 10;
    public static double DEF_CTRL_LAG = 3;
	public static double DEF_ACT_VOL_CM = 75;
    public static double DEF_ACT_VOL_LAG = 75;
	public static double DEF_CAP_COST_DIG = 65;
    public static double DEF_CAP_COST_OTHER = 35;
	public static double DEF_LOR_CAP = 15;
	public static double DEF_PER_COST = 48;
	public static double DEF_MAINT_COST = 47;
	public static double DEF_OPER_OTHER_COST = 5;
    public static double DEF_CHP_MAINT_COST = 0.011;
    /// <summary>
    /// Yearly rows from the balance loop in calculation_input4_slide34: each pass appends one entry
    /// to all seven lists, so index k in every list belongs to year k + 1 of a run. Within this
    /// class only reset_values clears them, so running the loop again without it appends a second
    /// run after the first.
    /// </summary>
    public static ArrayList A_N = new ArrayList();
    public static ArrayList A_LOAN_PAYMENT = new ArrayList();
    public static ArrayList A_RUN_COST = new ArrayList();
    public static ArrayList A_TAX_COST = new ArrayList();
    public static ArrayList A_INCOME = new ArrayList();
    public static ArrayList A_BALANCE = new ArrayList();
    public static ArrayList A_BALANCE_AD_N = new ArrayList();
	/// <summary>
	/// Copied into PENALTY and added in full to the current yearly cost, so it counts in every year
	/// of the no-digester NPV and again inside COST_OFFSITE.
	/// </summary>
	public static double DEF_PENALTY = 2000;
	/// <summary>
	/// Charged per unit of WST_VOL; with 120 and a waste volume of 500, the current management cost
	/// is 60000 a year.
	/// </summary>
	public static double DEF_WST_MNG_COST = 120;
	public static double DEF_COST_TRANS = 100;
	/// <summary>
	/// Transport factors per unit of DISTANCE; option4_final divides each by 1000, then divides CO2
	/// by 1000 again and weights CH4 and N2O by GWP / 1000.
	/// </summary>
	public static double DEF_CO2_TRANS = 774;
	public static double DEF_CH4_TRANS = 0.08;
	public static double DEF_N2O_TRANS = 0.3;
	/// <summary>
	/// Digester energy use, added to electricity use in EN_CONS_EL_AD and printed in the Word
	/// report; reset_values puts it back to 0.
	/// </summary>
	public static double AD_EN_CON = 0;
	/// <summary>
	/// Working buying prices for the digester case; reset_values restores them to the same numbers
	/// as the DEF_ buying prices.
	/// </summary>
	public static double EL_BPRICE = 0.16953;
	public static double DSL_BPRICE = 1.419;
	public static double LPG_BPRICE = 0.68;
	/// <summary>
	/// Yearly manure CH4 and N2O as CO2-equivalent, written by calculation; the Word report prints
	/// it as emissions not emitted from other manure systems.
	/// </summary>
	public static double GHG_MAN = 0;
    #endregion

    #region
        /// <summary>
        /// Working fields, all starting at 0. Of the _IN fields, CH4_HOM_IN, N2O_HOM_IN,
        /// AD_EN_CON_IN and VOL_IN are added on top of the animal-based figures; the rest hold
        /// results that one method writes and a later one reads.
        /// </summary>
        public static double BG_IN_VS= 0;
        public static double BG_IN_COD= 0;
        public static double  BG_IN_WST= 0;
        public static double CH4_HOM_IN= 0;
        public static double N2O_HOM_IN= 0;
        public static double AD_EN_CON_IN= 0;
        public static double FWST_PROD_IN= 0;
        public static double WST_TS_IN= 0;
        public static double WST_VS_IN= 0;
        public static double FBG_WST_IN= 0;
        public static double WST_BULK_IN= 0;
        public static double WST_COD_IN= 0;
        /// <summary>
        /// Waste amount that earns the gate fee GF in WST_INCOME; it is used on its own, not added
        /// to the animal waste.
        /// </summary>
        public static double WST_IN= 0;
        /// <summary>
        /// Added to WST_PROD / WST_BULK before the division by 365 that gives DAIL_VOL.
        /// </summary>
        public static double VOL_IN= 0;
        public static double CHP_TOT= 0;
        public static double EF_CH4_HOM_IN= 0;
        public static double EF_N2O_HOM_IN= 0;
        public static double CH4_TOT_GHG_AD= 0;
        public static double N2O_TOT_GHG_AD= 0;
        public static double CAP_OTHER_COST= 0;
        public static double AREA_OTHER= 0;
        public static double AREA_DG= 0;
        public static double AREA_CTRL= 0;
        public static double ACT_VOL= 0;
        public static double CTRL_AREA= 0;
        public static double RENT= 0;
        public static double OVER_COST= 0;
        public static double OVER = 0;
        public static double RUN_COST_LOAN= 0;
        public static string TYPE;
        public static double DGHG_COST= 0;
        /// <summary>
        /// Set by calculation_slide_18_29; OPER_COST in calculation_input4_slide34 is built from
        /// it, so it comes out 0 unless that method runs first.
        /// </summary>
        public static double DAIL_VOL= 0;
        public static double CAP_COST_TOT= 0;
        public static double DCHP_MAINT_COST= 0;
        public static double DPER_COST= 0;
        public static double DMAINT_COST= 0;
        public static double DOPER_OTHER_COST= 0;
        public static double DCAP_COST_DIG= 0;
        public static double DCAP_COST_OTHER= 0;
        public static double OPER_COST= 0;
        public static double GHG_TOT_LIFE= 0;
        public static double EN_CON_DSL_COST= 0;
        public static double EN_CON_EL_COST= 0;
        public static double EN_CON_LPG_COST= 0;
        public static double WST_MNG_COST= 0;
        public static double DSL_GEN_MAINT_COST= 0;
        public static double LPG_GEN_MAINT_COST= 0;
        public static double TOT_COST_NOAD= 0;
        public static double COST_NOAD_LIFE= 0;
        public static double GHG_TOT_AD_LIFE= 0;
        /// <summary>
        /// Transport distance that scales both the transport emissions and COST_TRANS in
        /// option4_final.
        /// </summary>
        public static double DISTANCE= 0;
        /// <summary>
        /// Storage days; option4_final takes DUR / 365 of the year's manure CH4 and N2O as storage
        /// emissions.
        /// </summary>
        public static double DUR= 0;
        /// <summary>
        /// Negated NPV of the onsite balance, so a profit becomes a negative number that
        /// option4_final can compare with lifetime costs, where the lowest wins.
        /// </summary>
        public static double BAL_AD_LIFE= 0;
        public static double PENALTY= 0;
        public static double CH4_STG= 0;
        public static double GHG_CH4_STG= 0;
        public static double N2O_STG= 0;
        public static double GHG_N2O_STG= 0;
        public static double GHG_STG= 0;
        public static double CO2_TRANS= 0;
        public static double CH4_TRANS= 0;
        public static double N2O_TRANS= 0;
        public static double GHG_N2O_TRANS= 0;
        public static double GHG_CH4_TRANS= 0;
        public static double GHG_TRANS= 0;
        public static double GHG_TOT_OFF= 0;
        public static double CH4_TOT= 0;
        public static double N2O_TOT= 0;
        public static double GHG_TOT_OFF_LIFE= 0;
        public static double COST_TRANS= 0;
        public static double COST_GF= 0;
        public static double COST_OFFSITE= 0;
        public static double COST_OFF_LIFE= 0;
        /// <summary>
        /// Lowest of the three lifetime emission figures after option4_final runs; BEST_COST
        /// likewise holds the lowest lifetime cost, with the onsite option entering as a negated
        /// balance.
        /// </summary>
        public static double BEST_GHG= 0;
        public static double BEST_COST= 0;
        public static double LORRIES= 0;
        public static double EN_COST_AD= 0;
        public static double GHG_COST_AD= 0;
        public static double TOT_ANNUAL_AD= 0;
        public static double TOT_ANNUAL_AD_LOAN= 0;
        public static double GHG_COST_OFF= 0;
        public static double COW_IN= 0;
        public static double PIG_IN= 0;
        public static double POU_IN= 0;
        public static double TOT_IN= 0;
        public static double TOT_VOL= 0;
        public static double CHP_GHG= 0;
        public static double COW_POP= 0;
        public static double PIG_POP= 0;
        public static double POU_POP= 0;
        public static double GHG_EN_EL= 0;
        public static string animal_type;
        /// <summary>
        /// Generic per-animal factors that the methods actually read; population multiplies them,
        /// so they must hold the values for the animals counted in population before any
        /// calculation runs.
        /// </summary>
        public static double FEN_CON= 0;
        public static double FEN_CON_EL= 0;
        public static double FEN_CON_DSL= 0;
        public static double FEN_CON_LPG= 0;
        public static double EF_CH4_FER= 0;
        public static double EF_CH4_MAN= 0;
        public static double EF_N2O_MAN= 0;
        public static double FWST_PROD= 0;
        public static double WST_TS= 0;
        public static double WST_VS= 0;
        public static double FBG_WST= 0;
        public static double WST_BULK= 0;
        public static double WST_COD= 0;
	    /// <summary>
	    /// Head count that multiplies each per-animal factor; a double factor times this int is
	    /// already a double, so the later divisions by 365 keep their fractions.
	    /// </summary>
	    public static int population = 0;
        public static double EN_CON= 0;
        /// <summary>
        /// Current yearly fuel and electricity use; calculation and calculation_input4 price it
        /// with the DEF_ buying prices, and the heat-split methods add the digester's extras to it.
        /// </summary>
        public static double EN_CON_DSL= 0;
        public static double EN_CON_EL= 0;
        public static double EN_CON_LPG= 0;
        public static double WST_PROD= 0;
        /// <summary>
        /// BG, EL_PROD and TH_PROD are printed in the report; EL_PROD also scales CHP upkeep in
        /// calculation_input4_slide34.
        /// </summary>
        public static double BG= 0;
        public static double EL_PROD= 0;
        public static double TH_PROD= 0;
        public static double CHP_CO2= 0;
        public static double CHP_CH4= 0;
        public static double EN_TH= 0;
        /// <summary>
        /// ADD_EL is added straight to electricity use, while ADD_TH is split between LPG and
        /// diesel in the heat-split methods.
        /// </summary>
        public static double ADD_EL= 0;
        public static double ADD_TH= 0;
        public static double EL_SOLD= 0;
        /// <summary>
        /// Gate fee: earns WST_INCOME per unit of WST_IN in the onsite case and is paid per unit of
        /// WST_VOL in COST_GF in the offsite case.
        /// </summary>
        public static double GF= 0;
        /// <summary>
        /// Set in calculation from WST_PROD / WST_BULK; calculation_input4 and option4_final reuse
        /// it, so calculation must run before them.
        /// </summary>
        public static double WST_VOL= 0;
        public static double RT= 0;
        public static double CAP_COST_DIG= 0;
        public static double LAND_COST= 0;
        public static double LAND_RENT= 0;
        public static double LAND_PURCH= 0;
        /// <summary>
        /// Project years: each NPV loop runs once per year and every lifetime emission figure is
        /// the yearly one times LIFE; the do-while loops still count year 1 when LIFE is below 1.
        /// </summary>
        public static double LIFE= 0;
        public static double SAF_VOL= 0;
        public static double AD_HEIGHT= 0;
        /// <summary>
        /// Used in the NPV loops as (1 + MDR) raised to the year, so a value of 0.05 divides year 1
        /// by 1.05 and year 2 by 1.1025.
        /// </summary>
        public static double MDR= 0;
        public static double EL_PRICE= 0;
        /// <summary>
        /// Multiplied directly by a positive pretax balance in the yearly loop; years with a loss
        /// are taxed at 0.
        /// </summary>
        public static double TAX= 0;
        public static double AD_AREA= 0;
        public static double AREA= 0;
        public static double OTHER_AREA= 0;
        public static double CAP_COST= 0;
        public static double LOAN= 0;
        public static double RATE= 0;
        /// <summary>
        /// Number of leading years in which LOAN_PAY is deducted; from year PER + 1 the loan-free
        /// yearly total applies.
        /// </summary>
        public static double PER= 0;
        /// <summary>
        /// Yearly growth in the NPV loops: year a is scaled by (1 + IR) raised to a - 1, so year 1
        /// is not grown.
        /// </summary>
        public static double IR= 0;
        /// <summary>
        /// Added into TOT_ANNUAL_AD_LOAN and logged in A_LOAN_PAYMENT for every year, including
        /// years after PER in which it is not deducted.
        /// </summary>
        public static double LOAN_PAY= 0;
        public static double WST_INCOME= 0;
        public static double EN_INCOME= 0;
        public static double INCOME= 0;
        public static double EQP_COST= 0;
        public static double CON_COST= 0;
        public static double OTHER_COST= 0;
        public static double RENT_COST= 0;
        public static double PER_COST= 0;
        public static double MAINT_COST= 0;
        public static double CHP_MAINT_COST= 0;
        public static double OPER_OTHER_COST= 0;
        public static double EN_COST= 0;
        public static double RUN_COST= 0;
        public static double PRETAX_BALANCE= 0;
        public static double TAX_COST= 0;
        public static double BALANCE= 0;
        public static double CO2_EN_DSL= 0;
        public static double CH4_EN_DSL= 0;
        public static double N2O_EN_DSL= 0;
        public static double CO2_EN_ELE= 0;
        public static double CH4_EN_ELE= 0;
        public static double N2O_EN_ELE= 0;
        public static double CO2_EN_LPG= 0;
        public static double CH4_EN_LPG= 0;
        public static double N2O_EN_LPG= 0;
        public static double GHG_CH4_EN_DSL= 0;
        public static double GHG_N2O_EN_DSL= 0;
        public static double GHG_CH4_EN_ELE= 0;
        public static double GHG_N2O_EN_ELE= 0;
        public static double GHG_CH4_EN_LPG= 0;
        public static double GHG_N2O_EN_LPG= 0;
        public static double GHG_EN_DSL= 0;
        public static double GHG_EN_ELE= 0;
        public static double GHG_EN_LPG= 0;
        public static double GHG_EN= 0;
        public static double EN_CO2= 0;
        public static double EN_CH4= 0;
        public static double EN_CH4_GHG= 0;
        public static double EN_N2O= 0;
        public static double EN_N2O_GHG= 0;
        public static double CH4_FER= 0;
        public static double GHG_CH4_FER= 0;
        public static double CH4_MAN= 0;
        public static double GHG_CH4_MAN= 0;
        public static double N2O_MAN= 0;
        public static double GHG_N2O_MAN= 0;
        public static double GHG_TOT= 0;
        public static double CO2_TOT= 0;
        public static double CH4_TOT_GHG= 0;
        public static double N2O_TOT_GHG= 0;
        public static double ADD_LPG= 0;
        public static double ADD_DSL= 0;
        public static double EN_CONS_DSL_AD= 0;
        public static double EN_CONS_LPG_AD= 0;
        public static double EN_CONS_EL_AD= 0;
        public static double CO2_EN_DSL_AD= 0;
        public static double CH4_EN_DSL_AD= 0;
        public static double N2O_EN_DSL_AD= 0;
        public static double CO2_EN_ELE_AD= 0;
        public static double CH4_EN_ELE_AD= 0;
        public static double N2O_EN_ELE_AD= 0;
        public static double CO2_EN_LPG_AD= 0;
        public static double CH4_EN_LPG_AD= 0;
        public static double N2O_EN_LPG_AD= 0;
        public static double GHG_CH4_EN_DSL_AD= 0;
        public static double GHG_N2O_EN_DSL_AD= 0;
        public static double GHG_CH4_EN_ELE_AD= 0;
        public static double GHG_N2O_EN_ELE_AD= 0;
        public static double GHG_CH4_EN_LPG_AD= 0;
        public static double GHG_N2O_EN_LPG_AD= 0;
        public static double GHG_EN_DSL_AD= 0;
        public static double GHG_EN_ELE_AD= 0;
        public static double GHG_EN_LPG_AD= 0;
        public static double GHG_EN_AD= 0;
        public static double EN_CO2_AD= 0;
        public static double EN_CH4_AD= 0;
        public static double EN_CH4_GHG_AD= 0;
        public static double EN_N2O_AD= 0;
        public static double EN_N2O_GHG_AD= 0;
        public static double CH4_HOM= 0;
        public static double GHG_CH4_HOM= 0;
        public static double N2O_HOM= 0;
        public static double GHG_N2O_HOM= 0;
        public static double GHG_HOM= 0;
        public static double GHG_TOT_AD= 0;
        public static double CO2_TOT_AD= 0;
        public static double N2O_TOT_AD= 0;
        public static double GHG_EN_DIF= 0;
        public static double EN_CO2_DIF= 0;
        public static double EN_CH4_GHG_DIF= 0;
        public static double EN_N2O_GHG_DIF= 0;
        public static double CH4_FER_ARRAY= 0;
        public static double GHG_CH4_FER_ARRAY= 0;
        public static double CO2_TOT_DIF= 0;
        public static double GHG_CH4_TOT_DIF= 0;
        public static double GHG_N2O_TOT_DIF= 0;
        public static double GHG_TOT_DIF= 0;
    #endregion

    #region Calculation Methods

      /// <summary>
      /// Computes current-practice yearly emissions from diesel, electricity, LPG, enteric
      /// fermentation and manure, then the current yearly costs. For each fuel it finds CO2, CH4
      /// and N2O amounts, weights CH4 and N2O by GWP, and sums by fuel, by gas and overall. It
      /// reads population, the generic per-animal factors, EN_CON_* and WST_PROD / WST_BULK, and
      /// writes the baseline totals that calculation_slide_12, calculation_input4 and option4_final
      /// compare against or reuse.
      /// </summary>
      public static void calculation()
        {
            #region Option 1 - calculation

            // dsl_en_cont = Diesel Energy Content
            // dsl_den = Diesel Density

            CO2_EN_DSL = EF_CO2_DSL * EN_CON_DSL * DSL_EN_CONT * DSL_DEN / 1000;
            // With EN_CON_DSL = 1000, the CO2 line above gives 74.1 × 1000 × 43 × 0.85 / 1000 =
            // 2708.355, and this CH4 line gives 0.01 × 1000 × 36.55 / 1000 = 0.3655.
            CH4_EN_DSL = EF_CH4_DSL * EN_CON_DSL * DSL_EN_CONT * DSL_DEN / 1000;
            N2O_EN_DSL = EF_N2O_DSL * EN_CON_DSL * DSL_EN_CONT * DSL_DEN / 1000;

            //EL Consumption
            CO2_EN_ELE = EF_CO2_ELE * EN_CON_EL * 3.6 / 1000;
            // Electricity has no density or energy content; its consumption is scaled by 3.6
            // instead, so EN_CON_EL = 10000 gives CO2 of 78.94 × 10000 × 3.6 / 1000 = 2841.84 on
            // the line above.
            CH4_EN_ELE = EF_CH4_ELE * EN_CON_EL * 3.6 / 1000;
            N2O_EN_ELE = EF_N2O_ELE * EN_CON_EL * 3.6 / 1000;

            //LPG Consumption
            CO2_EN_LPG = EF_CO2_LPG * EN_CON_LPG * LPG_EN_CONT * LPG_DEN / 1000;
            CH4_EN_LPG = EF_CH4_LPG * EN_CON_LPG * LPG_EN_CONT * LPG_DEN / 1000;
            N2O_EN_LPG = EF_N2O_LPG * EN_CON_LPG * LPG_EN_CONT * LPG_DEN / 1000;

            //GHG - DSL
            GHG_CH4_EN_DSL = CH4_EN_DSL * GWP_CH4 / 1000;
            // CH4 and N2O are weighted by GWP and divided by 1000, which puts them on the same
            // scale as CO2 / 1000 in the fuel totals; the 0.3655 of CH4 from 1000 units of diesel
            // becomes 0.3655 × 21 / 1000 = 0.0076755.
            GHG_N2O_EN_DSL = N2O_EN_DSL * GWP_N2O / 1000;

            //GHG - ELE
            GHG_CH4_EN_ELE = CH4_EN_ELE * GWP_CH4 / 1000;
            GHG_N2O_EN_ELE = N2O_EN_ELE * GWP_N2O / 1000;

            //GHG - LPG
            GHG_CH4_EN_LPG = CH4_EN_LPG * GWP_CH4 / 1000;
            GHG_N2O_EN_LPG = N2O_EN_LPG * GWP_N2O / 1000;

            //GHG - TOTAL
            GHG_EN_DSL = (CO2_EN_DSL / 1000) + (GHG_CH4_EN_DSL) + (GHG_N2O_EN_DSL);
            // Each fuel total adds CO2 / 1000 to the already scaled CH4 and N2O terms; for 1000
            // units of diesel that is 2.708355 + 0.0076755 + 0.0067983 ≈ 2.72283.
            GHG_EN_ELE = (CO2_EN_ELE / 1000) + (GHG_CH4_EN_ELE) + (GHG_N2O_EN_ELE);
            GHG_EN_LPG = (CO2_EN_LPG / 1000) + (GHG_CH4_EN_LPG) + (GHG_N2O_EN_LPG);

            // Sum over the three fuels; calculation_slide_12 subtracts it from GHG_EN_AD, and
            // option4_final puts it into the offsite total.
            GHG_EN = GHG_EN_DSL + GHG_EN_ELE + GHG_EN_LPG;

            //CO2 - t/year
            EN_CO2 = (CO2_EN_DSL + CO2_EN_ELE + CO2_EN_LPG) / 1000;

            //CH4 - t/year
            EN_CH4 = (CH4_EN_DSL + CH4_EN_ELE + CH4_EN_LPG) / 1000;
            // EN_CH4 is divided by 1000 before the GWP weighting, so EN_CH4_GHG equals the sum of
            // the three GHG_CH4_EN_ values above.
            EN_CH4_GHG = (EN_CH4) * GWP_CH4;

            //N2O - t/year
            EN_N2O = (N2O_EN_DSL + N2O_EN_ELE + N2O_EN_LPG) / 1000;
            EN_N2O_GHG = (EN_N2O) * GWP_N2O;

            // Enteric methane scales with head count: EF_CH4_FER 79 and 100 animals give CH4_FER
            // 7900 and GHG_CH4_FER 7900 × 21 / 1000 = 165.9. calculation_input4_slide34 writes
            // CH4_FER with an extra / 1000, so the scale of CH4_FER depends on which method ran
            // last, while GHG_CH4_FER comes out the same.
            CH4_FER = EF_CH4_FER * population;
            GHG_CH4_FER = CH4_FER * GWP_CH4 / 1000; 

            // Manure methane here is a yearly figure with no / 365: 16 per animal for 100 animals
            // gives 1600, or 33.6 after GWP.
            CH4_MAN = EF_CH4_MAN * population;
            GHG_CH4_MAN = CH4_MAN * GWP_CH4 / 1000; 

            // N2O for the same herd: 2.357 × 100 = 235.7, then × 310 / 1000 = 73.067, so GHG_MAN
            // for this example is 106.667.
            N2O_MAN = EF_N2O_MAN * population;
            GHG_N2O_MAN = N2O_MAN * GWP_N2O / 1000;
           
            GHG_MAN = GHG_CH4_MAN + GHG_N2O_MAN;

            //Total GHG
            GHG_TOT = GHG_EN + GHG_MAN + GHG_CH4_FER;
            
            // Only the energy sources give CO2 here; fermentation and manure add only CH4 and N2O.
            CO2_TOT = EN_CO2;

            //Total CH4
            CH4_TOT_GHG = (EN_CH4_GHG) + (GHG_CH4_FER) + (GHG_CH4_MAN);

            //Total N2O
            N2O_TOT_GHG = (EN_N2O_GHG) + (GHG_N2O_MAN);
            #endregion

            #region variables initialization 

            //Current ENERGY Cost - Slide#19
            //Cost per diesel - Slide#19
            EN_CON_DSL_COST = EN_CON_DSL * DEF_DSL_BPRICE;

            //Cost per EL - Slide#19
            EN_CON_EL_COST = EN_CON_EL * DEF_EL_BPRICE;

            //Cost per LPG - Slide#19
            EN_CON_LPG_COST = EN_CON_LPG * DEF_LPG_BPRICE;

            // Current costs use the DEF_ buying prices, so changing EL_BPRICE, DSL_BPRICE or
            // LPG_BPRICE moves only the digester's energy bill.
            EN_COST = EN_CON_DSL_COST + EN_CON_EL_COST + EN_CON_LPG_COST;

            //Waste Production - Slide#19
            WST_VOL = WST_PROD / WST_BULK;

            //Current GHG Cost Variable- Slide#19
            GHG_COST = GHG_TOT * DEF_GHG_COST;

            //Current Waste Management Cost - Slide#19
            WST_MNG_COST = DEF_WST_MNG_COST * WST_VOL;

            //Current Penalty - Slide#19
            PENALTY = DEF_PENALTY;

            #endregion
        }

        /// <summary>
        /// Computes the digester case's yearly emissions and their differences from current
        /// practice, so it must follow calculation: every _DIF line subtracts a value calculation
        /// wrote. Extra heat ADD_TH is met by LPG and diesel in the ratio of FEN_CON_LPG to
        /// FEN_CON_DSL, extra electricity is added directly, and CHP emissions enter through
        /// CHP_CO2 and CHP_CH4.
        /// </summary>
        public static void calculation_slide_12()
        {
            #region Colculation 

            //LPG Consumption
            //DSL-LPG
            ADD_LPG = ADD_TH * FEN_CON_LPG * 3.6 / LPG_EN_CONT / LPG_DEN / (FEN_CON_LPG + FEN_CON_DSL);
            // The two shares cover all of ADD_TH: with FEN_CON_LPG 26.7 and FEN_CON_DSL 44.8, LPG
            // takes 26.7 / 71.5 ≈ 37.3% and diesel 62.7%, each turned into a fuel amount through
            // 3.6, energy content and density. If both shares are 0, the division is 0 / 0 and
            // both results are NaN, which spreads into every later total.
            ADD_DSL = ADD_TH * FEN_CON_DSL * 3.6 / DSL_EN_CONT / DSL_DEN / (FEN_CON_LPG + FEN_CON_DSL);

            EN_CONS_DSL_AD = EN_CON_DSL + ADD_DSL;
            EN_CONS_LPG_AD = EN_CON_LPG + ADD_LPG;
            // Electricity in the digester case adds AD_EN_CON, ADD_EL and AD_EN_CON_IN to current
            // use, while diesel and LPG keep current use and add only their heat share.
            EN_CONS_EL_AD = EN_CON_EL + AD_EN_CON + ADD_EL + AD_EN_CON_IN;

            // From here to EN_N2O_GHG_AD the formulas repeat calculation's on the _AD
            // consumptions, and calculation_input4_slide34 repeats them again, so a change to a
            // factor or scaling step must be made in all three places.
            CO2_EN_DSL_AD = EF_CO2_DSL * EN_CONS_DSL_AD * DSL_EN_CONT * DSL_DEN / 1000;
            CH4_EN_DSL_AD = EF_CH4_DSL * EN_CONS_DSL_AD * DSL_EN_CONT * DSL_DEN / 1000;
            N2O_EN_DSL_AD = EF_N2O_DSL * EN_CONS_DSL_AD * DSL_EN_CONT * DSL_DEN / 1000;

            //EL Consumption
            CO2_EN_ELE_AD = EF_CO2_ELE * EN_CONS_EL_AD * 3.6 / 1000;
            CH4_EN_ELE_AD = EF_CH4_ELE * EN_CONS_EL_AD * 3.6 / 1000;
            N2O_EN_ELE_AD = EF_N2O_ELE * EN_CONS_EL_AD * 3.6 / 1000;

            //LPG Consumption
            CO2_EN_LPG_AD = EF_CO2_LPG * EN_CONS_LPG_AD * LPG_EN_CONT * LPG_DEN / 1000;
            CH4_EN_LPG_AD = EF_CH4_LPG * EN_CONS_LPG_AD * LPG_EN_CONT * LPG_DEN / 1000;
            N2O_EN_LPG_AD = EF_N2O_LPG * EN_CONS_LPG_AD * LPG_EN_CONT * LPG_DEN / 1000;

            //GHG - DSL
            GHG_CH4_EN_DSL_AD = CH4_EN_DSL_AD * GWP_CH4 / 1000;
            GHG_N2O_EN_DSL_AD = N2O_EN_DSL_AD * GWP_N2O / 1000;

            //GHG - ELE
            GHG_CH4_EN_ELE_AD = CH4_EN_ELE_AD * GWP_CH4 / 1000;
            GHG_N2O_EN_ELE_AD = N2O_EN_ELE_AD * GWP_N2O / 1000;

            //GHG - LPG
            GHG_CH4_EN_LPG_AD = CH4_EN_LPG_AD * GWP_CH4 / 1000;
            GHG_N2O_EN_LPG_AD = N2O_EN_LPG_AD * GWP_N2O / 1000;

            //GHG - TOTAL
            GHG_EN_DSL_AD = (CO2_EN_DSL_AD / 1000) + (GHG_CH4_EN_DSL_AD) + (GHG_N2O_EN_DSL_AD);
            GHG_EN_ELE_AD = (CO2_EN_ELE_AD / 1000) + (GHG_CH4_EN_ELE_AD) + (GHG_N2O_EN_ELE_AD);
            GHG_EN_LPG_AD = (CO2_EN_LPG_AD / 1000) + (GHG_CH4_EN_LPG_AD) + (GHG_N2O_EN_LPG_AD);

            GHG_EN_AD = GHG_EN_DSL_AD + GHG_EN_ELE_AD + GHG_EN_LPG_AD;

            //CO2 - t/year
            EN_CO2_AD = (CO2_EN_DSL_AD + CO2_EN_ELE_AD + CO2_EN_LPG_AD) / 1000;

            //CH4 - t/year
            EN_CH4_AD = (CH4_EN_DSL_AD + CH4_EN_ELE_AD + CH4_EN_LPG_AD) / 1000;
            EN_CH4_GHG_AD = (EN_CH4_AD) * GWP_CH4;

            //N2O - t/year
            EN_N2O_AD = (N2O_EN_DSL_AD + N2O_EN_ELE_AD + N2O_EN_LPG_AD) / 1000;
            EN_N2O_GHG_AD = (EN_N2O_AD) * GWP_N2O;

            // Same enteric formula as in calculation, so GHG_CH4_FER is unchanged in the digester
            // case.
            CH4_FER = EF_CH4_FER * population;
            GHG_CH4_FER = CH4_FER * GWP_CH4 / 1000;

            // Unlike calculation, manure CH4 here is divided by 365 and by 1000, CH4_HOM_IN is
            // added, and GWP is then applied with no further / 1000: 16 × 100 / 365 / 1000 ≈
            // 0.004384, or about 0.0921 after × 21, plus CH4_HOM_IN × 21.
            CH4_HOM = EF_CH4_MAN * population / 365.0 / 1000.0 + CH4_HOM_IN; 
            GHG_CH4_HOM = CH4_HOM * GWP_CH4;

            // N2O follows the same pattern: 2.357 × 100 / 365 / 1000 ≈ 0.000646, or about 0.200
            // after × 310, plus the weighted N2O_HOM_IN.
            N2O_HOM = EF_N2O_MAN * population / 365.0 / 1000 + N2O_HOM_IN; 
            GHG_N2O_HOM = N2O_HOM * GWP_N2O;

            // option4_final reuses GHG_HOM in the offsite total, so that figure depends on whether
            // this method or calculation_input4_slide34 wrote GHG_HOM last.
            GHG_HOM = (GHG_CH4_HOM) + (GHG_N2O_HOM);

            //CHP emissions
            CHP_TOT = (CHP_CO2 + CHP_CH4 * GWP_CH4) / 1000;

            //Total GHG
            GHG_TOT_AD = GHG_EN_AD + GHG_HOM + GHG_CH4_FER + CHP_TOT;

            //Effect ComparisonCO2-Slide#21
            CO2_TOT_AD = EN_CO2_AD + CHP_CO2 / 1000; 

            //Total CH4-Slide#21
            CH4_TOT_GHG_AD = (EN_CH4_GHG_AD) + (GHG_CH4_FER) + (GHG_CH4_HOM) + CHP_CH4 / 1000 * GWP_CH4; 

            //Total N2O-Slide#21
            N2O_TOT_AD = (EN_N2O_AD) + (N2O_HOM);
            // N2O amounts are summed first and weighted once, whereas each CH4 part is weighted
            // separately; CHP contributes no N2O.
            N2O_TOT_GHG_AD = (N2O_TOT_AD) * GWP_N2O; 

            #endregion

            #region Estimate natural variables

            //Differences in energy GHG Emissions - Slide#21
            GHG_EN_DIF = GHG_EN_AD - GHG_EN;

            //Differences in energy CO2 Emissions- Slide#21
            EN_CO2_DIF = EN_CO2_AD - EN_CO2;

            //Differences in CH4 GHG - Slide#21
            EN_CH4_GHG_DIF = EN_CH4_GHG_AD - EN_CH4_GHG;

            //Differences in Total N2O GHG - Slide#21
            EN_N2O_GHG_DIF = EN_N2O_GHG_AD - EN_N2O_GHG;

            //Differences in total emissions - Slide#21
            GHG_TOT_DIF = GHG_TOT_AD - GHG_TOT;
            // Like GHG_TOT_DIF above, each difference is digester minus current, so a negative
            // value is a reduction: GHG_TOT 300 and GHG_TOT_AD 120 give -180.
            CO2_TOT_DIF = CO2_TOT_AD - CO2_TOT;
            GHG_CH4_TOT_DIF = CH4_TOT_GHG_AD - CH4_TOT_GHG;
            GHG_N2O_TOT_DIF = N2O_TOT_GHG_AD - N2O_TOT_GHG;

            #endregion
        }

    

        #region Slide18-29
        /// <summary>
        /// Sets only the digester fuel and electricity totals and the daily waste volume, with no
        /// emissions, as calculation_input4_slide34 needs. For example, WST_PROD 1550, WST_BULK
        /// 1.55 and VOL_IN 95 give DAIL_VOL = (1000 + 95) / 365 = 3.
        /// </summary>
        public static void calculation_slide_18_29() 
        {
            // Same heat split as in calculation_slide_12, including NaN results when FEN_CON_LPG
            // and FEN_CON_DSL are both 0.
            ADD_LPG = ADD_TH * FEN_CON_LPG * 3.6 / LPG_EN_CONT / LPG_DEN / (FEN_CON_LPG + FEN_CON_DSL);
            ADD_DSL = ADD_TH * FEN_CON_DSL * 3.6 / DSL_EN_CONT / DSL_DEN / (FEN_CON_LPG + FEN_CON_DSL);

            EN_CONS_DSL_AD = EN_CON_DSL + ADD_DSL;
            EN_CONS_LPG_AD = EN_CON_LPG + ADD_LPG;
            EN_CONS_EL_AD = EN_CON_EL + AD_EN_CON + ADD_EL + AD_EN_CON_IN;

            //Total manure to be treated annually
            DAIL_VOL = (WST_PROD / WST_BULK + VOL_IN) / 365;
        }
        #endregion

        /// <summary>
        /// Works out current practice's lifetime emissions and the NPV of its yearly cost. It
        /// reuses GHG_TOT, the CH4 and N2O terms and WST_VOL from calculation, repeats
        /// calculation's cost lines, then adds generator upkeep and the penalty. TOT_COST_NOAD and
        /// COST_NOAD_LIFE feed option4_final, and the two generator charges are also added to the
        /// onsite yearly totals in calculation_input4_slide34.
        /// </summary>
        public static void calculation_input4()
        {
            #region Option 4 - Greenhouse gases comparison - Live cycle aspect – calculation 

            //Total GHG
            GHG_TOT_LIFE = GHG_TOT * LIFE;

            //Techniques that the GHG are measured - option4 - Slide#23
            CH4_TOT_GHG = (EN_CH4_GHG) + (GHG_CH4_FER) + (GHG_CH4_MAN);
            N2O_TOT_GHG = (EN_N2O_GHG) + (GHG_N2O_MAN);

            #endregion

            #region current situation treatment cost benefit analysis - calculation 

            // Estimations of the Current ENERGY Cost - Slide#27
            //Cost per diesel - Slide#27
            EN_CON_DSL_COST = EN_CON_DSL * DEF_DSL_BPRICE;

            //Cost per EL - Slide#27
            EN_CON_EL_COST = EN_CON_EL * DEF_EL_BPRICE;

            //Cost per LPG - Slide#27
            EN_CON_LPG_COST = EN_CON_LPG * DEF_LPG_BPRICE;

            // Same energy cost formula as in calculation, recomputed from the DEF_ buying prices.
            EN_COST = EN_CON_DSL_COST + EN_CON_EL_COST + EN_CON_LPG_COST;

            //Estimations of the Current GHG Cost - Slide#27
            GHG_COST = GHG_TOT * DEF_GHG_COST;

            //Estimations of the Current Waste Management Cost - Slide#27
            WST_MNG_COST = DEF_WST_MNG_COST * WST_VOL;

            //Estimations of the Current Penalty - Slide#27
            PENALTY = DEF_PENALTY;

            //Estimations of the Generator Costs - Slide#27
            if (EN_CON_DSL > 0)
            {
                DSL_GEN_MAINT_COST = DEF_GEN_MAINT_COST;
            }
            else
            {
                DSL_GEN_MAINT_COST = 0;
            }
            // Each fuel's charge depends only on whether its current use is above zero; zero or
            // negative use costs nothing.
            if (EN_CON_LPG > 0)
            {
                LPG_GEN_MAINT_COST = DEF_GEN_MAINT_COST;
            }
            else
            {
                LPG_GEN_MAINT_COST = 0;
            }

            // With energy 5000, waste management 60000, one generator charge of 200, GHG cost 400
            // and the 2000 penalty, TOT_COST_NOAD is 67600 a year.
            TOT_COST_NOAD = EN_COST + WST_MNG_COST + DSL_GEN_MAINT_COST + LPG_GEN_MAINT_COST + GHG_COST + PENALTY;

            //Estimation of Net Present Value of Total Cost for Current Situation
            int a = 1;
            double year_cost = 0;
            double total_cost = 0;
            do
            {
                // Year a's cost is grown by inflation for a - 1 years and discounted for a years:
                // cost 1000, IR 0.02 and MDR 0.05 give 1000 / 1.05 = 952.38 in year 1 and 1020 /
                // 1.1025 = 925.17 in year 2. The loop tests at its end, so year 1 is counted even
                // if LIFE is 0.
                year_cost = TOT_COST_NOAD * Math.Pow(1 + IR, a - 1) / Math.Pow(1 + MDR, a);

                total_cost = total_cost + year_cost;

                a = a + 1;
            }
            while (a <= LIFE);

            // A positive yearly cost gives a positive NPV, which option4_final compares directly
            // with the negated onsite balance.
            COST_NOAD_LIFE = total_cost;

            #endregion
        }


        /// <summary>
        /// Computes the onsite digester's yearly emissions, income and costs, then the NPV of its
        /// after-tax balance year by year. It needs EN_CONS_*_AD and DAIL_VOL from
        /// calculation_slide_18_29, the generator charges from calculation_input4, and EL_PROD,
        /// EL_SOLD, GF and the D-prefixed cost fractions set beforehand. It writes GHG_TOT_AD_LIFE
        /// and BAL_AD_LIFE for option4_final and appends one row per year to the A_ lists.
        /// </summary>
        public static void calculation_input4_slide34()
        {
            #region layout 34

            // From here to EN_N2O_GHG_AD the formulas match calculation_slide_12 exactly, so
            // running both methods gives the same energy values.
            CO2_EN_DSL_AD = EF_CO2_DSL * EN_CONS_DSL_AD * DSL_EN_CONT * DSL_DEN / 1000;
            CH4_EN_DSL_AD = EF_CH4_DSL * EN_CONS_DSL_AD * DSL_EN_CONT * DSL_DEN / 1000;
            N2O_EN_DSL_AD = EF_N2O_DSL * EN_CONS_DSL_AD * DSL_EN_CONT * DSL_DEN / 1000;

            //EL Consumption
            CO2_EN_ELE_AD = EF_CO2_ELE * EN_CONS_EL_AD * 3.6 / 1000;
            CH4_EN_ELE_AD = EF_CH4_ELE * EN_CONS_EL_AD * 3.6 / 1000;
            N2O_EN_ELE_AD = EF_N2O_ELE * EN_CONS_EL_AD * 3.6 / 1000;

            //LPG Consumption
            CO2_EN_LPG_AD = EF_CO2_LPG * EN_CONS_LPG_AD * LPG_EN_CONT * LPG_DEN / 1000;
            CH4_EN_LPG_AD = EF_CH4_LPG * EN_CONS_LPG_AD * LPG_EN_CONT * LPG_DEN / 1000;
            N2O_EN_LPG_AD = EF_N2O_LPG * EN_CONS_LPG_AD * LPG_EN_CONT * LPG_DEN / 1000;

            //GHG - DSL
            GHG_CH4_EN_DSL_AD = CH4_EN_DSL_AD * GWP_CH4 / 1000;
            GHG_N2O_EN_DSL_AD = N2O_EN_DSL_AD * GWP_N2O / 1000;

            //GHG - ELE
            GHG_CH4_EN_ELE_AD = CH4_EN_ELE_AD * GWP_CH4 / 1000;
            GHG_N2O_EN_ELE_AD = N2O_EN_ELE_AD * GWP_N2O / 1000;

            //GHG - LPG
            GHG_CH4_EN_LPG_AD = CH4_EN_LPG_AD * GWP_CH4 / 1000;
            GHG_N2O_EN_LPG_AD = N2O_EN_LPG_AD * GWP_N2O / 1000;

            //GHG - TOTAL
            GHG_EN_DSL_AD = (CO2_EN_DSL_AD / 1000) + (GHG_CH4_EN_DSL_AD) + (GHG_N2O_EN_DSL_AD);
            GHG_EN_ELE_AD = (CO2_EN_ELE_AD / 1000) + (GHG_CH4_EN_ELE_AD) + (GHG_N2O_EN_ELE_AD);
            GHG_EN_LPG_AD = (CO2_EN_LPG_AD / 1000) + (GHG_CH4_EN_LPG_AD) + (GHG_N2O_EN_LPG_AD);

            GHG_EN_AD = GHG_EN_DSL_AD + GHG_EN_ELE_AD + GHG_EN_LPG_AD;

            //CO2 AD - t/year 
            EN_CO2_AD = ((CO2_EN_DSL_AD + CO2_EN_ELE_AD + CO2_EN_LPG_AD) / 1000);

            //CH4 AD- t/year
            EN_CH4_AD = ((CH4_EN_DSL_AD + CH4_EN_ELE_AD + CH4_EN_LPG_AD) / 1000);
            EN_CH4_GHG_AD = (EN_CH4_AD) * GWP_CH4;

            //N2O AD - t/year
            EN_N2O_AD = ((N2O_EN_DSL_AD + N2O_EN_ELE_AD + N2O_EN_LPG_AD) / 1000);
            EN_N2O_GHG_AD = (EN_N2O_AD) * GWP_N2O;

            //Estimate CH4 from enteric fermentation
            CH4_FER = EF_CH4_FER * population / 1000;
            // Here the / 1000 sits in CH4_FER and the weighting has none, so GHG_CH4_FER matches
            // calculation: 79 × 100 / 1000 = 7.9, then × 21 = 165.9.
            GHG_CH4_FER = CH4_FER * GWP_CH4;

            //Estimate CH4 produced
            CH4_HOM = EF_CH4_MAN * population / 365 / 1000;
            // CH4_HOM_IN is added at the weighting step instead of inside CH4_HOM, so GHG_CH4_HOM
            // equals calculation_slide_12's value while CH4_HOM leaves the input out. The division
            // by 365 above keeps its fraction because EF_CH4_MAN × population is already a double.
            GHG_CH4_HOM = (CH4_HOM + CH4_HOM_IN) * GWP_CH4;

            //Estimated N2O  based on population
            N2O_HOM = EF_N2O_MAN * population / 365 / 1000;
            // Same pattern for N2O, with N2O_HOM_IN added only inside GHG_N2O_HOM.
            GHG_N2O_HOM = (N2O_HOM + N2O_HOM_IN) * GWP_N2O;

            GHG_HOM = GHG_CH4_HOM + GHG_N2O_HOM;

            //GHG emmsission
            GHG_TOT_AD = GHG_EN_AD + GHG_HOM + GHG_CH4_FER + CHP_CO2 / 1000 + CHP_CH4 * GWP_CH4 / 1000;
            // The onsite total adds CHP CO2 / 1000 and CHP CH4 × GWP / 1000, the same terms as
            // CHP_TOT in calculation_slide_12; LIFE turns the yearly figure into the lifetime one
            // that option4_final compares.
            GHG_TOT_AD_LIFE = GHG_TOT_AD * LIFE;

            #endregion

            #region Layout 34

            WST_INCOME = WST_IN * GF;

            // Energy income prices only the electricity sold. Below, OPER_COST follows a curve of
            // daily volume: DAIL_VOL 10 gives 2.3179 × e^-0.02 × 10 × 365 ≈ 8292.8 a year, and
            // DAIL_VOL 0 gives 0. PER_COST, MAINT_COST and OPER_OTHER_COST are fractions of it set
            // by DPER_COST, DMAINT_COST and DOPER_OTHER_COST, and CHP upkeep scales with EL_PROD.
            EN_INCOME = EL_SOLD * EL_PRICE;

            //  Total Income estimation- Slide#34
            INCOME = EN_INCOME + WST_INCOME;

            // Operating Cost Estimations - Slide #34
            OPER_COST = 2.3179 * Math.Exp(-0.002 * DAIL_VOL) * DAIL_VOL * 365; // From Fuktiger 2002


            //Rent Cost Estimations - Slide #34
            RENT_COST = LAND_RENT * AREA;

            //Performance Variables Costs - Slide #34
            PER_COST = DPER_COST * OPER_COST;

            //Maintenance Variables Costs - Slide #34
            MAINT_COST = DMAINT_COST * OPER_COST;

            //Cost CPH Maintenance Variables Costs - Slide #34
            CHP_MAINT_COST = DCHP_MAINT_COST * EL_PROD;

            //Operating Variables Costs - Slide #34
            OPER_OTHER_COST = DOPER_OTHER_COST * OPER_COST;

            // The digester's energy bill uses the working buying prices, and GHG_COST_AD charges
            // the onsite emissions at DEF_GHG_COST per unit.
            EN_COST_AD = EN_CONS_DSL_AD * DSL_BPRICE + EN_CONS_LPG_AD * LPG_BPRICE + EN_CONS_EL_AD * EL_BPRICE;

            GHG_COST_AD = GHG_TOT_AD * DEF_GHG_COST;

            //Current Run Cost Estimations - Slide #34
            RUN_COST = (EN_COST_AD + RENT_COST + CHP_MAINT_COST + GHG_COST_AD + OPER_COST) / (1 - DEF_OVER / 100);

            //Total annual cost for anaerobic digestion
            TOT_ANNUAL_AD = RUN_COST + LPG_GEN_MAINT_COST + DSL_GEN_MAINT_COST;

            //Total annual cost for anaerobic digestion with loan
            TOT_ANNUAL_AD_LOAN = RUN_COST + LPG_GEN_MAINT_COST + DSL_GEN_MAINT_COST + LOAN_PAY;

            // RUN_COST above grosses up energy, rent, CHP upkeep, GHG cost and operating cost by 1
            // - DEF_OVER / 100, so a sum of 8250 with 17.5 gives RUN_COST 10000 and OVER_COST
            // 1750. Both yearly totals add the generator charges from calculation_input4, and only
            // the loan total adds LOAN_PAY.
            OVER_COST = (DEF_OVER / 100 * RUN_COST);

            #endregion

            #region Calculate Benefit Balance Total NPV estimations  -calculation 

            // The loop below covers years 1 to LIFE and tests at its end, so year 1 is counted
            // even when LIFE is below 1.
            double total_balance = 0;
            double year_balance = 0;
            int i = 0;
            do
            {
                i = i + 1;

                // Loan years come first: with PER 10 and LIFE 20, years 1 to 10 subtract
                // TOT_ANNUAL_AD_LOAN and years 11 to 20 subtract TOT_ANNUAL_AD.
                if (i <= PER)
                {
                    PRETAX_BALANCE = INCOME - TOT_ANNUAL_AD_LOAN;
                }
                else
                {
                    PRETAX_BALANCE = INCOME - TOT_ANNUAL_AD;
                }



                // Only a positive pretax balance is taxed; a loss brings no tax and no credit, and
                // nothing carries over to later years.
                if (PRETAX_BALANCE > 0)
                {
                    TAX_COST = TAX * PRETAX_BALANCE;
                }
                else
                {
                    TAX_COST = 0;
                }

                BALANCE = PRETAX_BALANCE - TAX_COST;

                // Discounting matches calculation_input4: the balance is grown by IR for i - 1
                // years and divided by (1 + MDR) raised to i.
                year_balance = BALANCE * Math.Pow(1 + IR, i - 1) / Math.Pow(1 + MDR, i);

                total_balance = total_balance + year_balance;

                // Every list receives one value in the same pass, which keeps the seven lists
                // aligned by year.
                A_N.Add(i);
                A_LOAN_PAYMENT.Add(LOAN_PAY);
                A_RUN_COST.Add(RUN_COST);
                A_TAX_COST.Add(TAX_COST);
                A_INCOME.Add(INCOME);
                A_BALANCE.Add(BALANCE);
                A_BALANCE_AD_N.Add(year_balance);                

            }
            while (i < LIFE);

            // Negating turns a net gain into a negative cost, so the lowest-wins choice in
            // option4_final favours the onsite digester when it earns money: an NPV gain of 50000
            // becomes -50000, below any positive lifetime cost.
            BAL_AD_LIFE = total_balance * -1;

            #endregion
        }
       

        /// <summary>
        /// Builds the offsite option's lifetime emissions and cost, then picks the lowest lifetime
        /// emissions and the lowest lifetime cost among current practice, the onsite digester and
        /// the offsite digester, storing them in BEST_GHG and BEST_COST and showing one message box
        /// for each choice. It reads energy, manure and HOM values and the lifetime figures written
        /// by calculation, calculation_input4 and calculation_input4_slide34, so it has to run
        /// after all three.
        /// </summary>
        public static void option4_final()
        {
            #region Option 4 - Greenhouse gases comparison - Live cycle aspect - calculation 

            //Estimate  CH4 produced during the period of DUR in days
            CH4_STG = CH4_MAN * DUR / 365;
            // Storage adds DUR days' share of calculation's yearly manure CH4: CH4_MAN 1600 over
            // 30 days gives 1600 × 30 / 365 ≈ 131.5, or about 2.76 after × 21 / 1000.
            GHG_CH4_STG = CH4_STG * GWP_CH4 / 1000;

            //Estimate N2O  produced during the period of DUR in days
            N2O_STG = N2O_MAN * DUR / 365;
            // Same share for N2O, weighted by GWP_N2O / 1000.
            GHG_N2O_STG = N2O_STG * GWP_N2O / 1000;

            GHG_STG = GHG_CH4_STG + GHG_N2O_STG;

            //Emissions due to transportation
            CO2_TRANS = DEF_CO2_TRANS * DISTANCE / 1000; //tCO2/km/truck
            // With DISTANCE 1000 these give 774, 0.08 and 0.3, and the transport total below is
            // 0.774 + 0.08 × 21 / 1000 + 0.3 × 310 / 1000 = 0.774 + 0.00168 + 0.093 = 0.86868.
            CH4_TRANS = DEF_CH4_TRANS * DISTANCE / 1000;
            N2O_TRANS = DEF_N2O_TRANS * DISTANCE / 1000;

            GHG_N2O_TRANS = N2O_TRANS * GWP_N2O / 1000;
            GHG_CH4_TRANS = CH4_TRANS * GWP_CH4 / 1000;

            GHG_TRANS = CO2_TRANS / 1000 + GHG_CH4_TRANS + GHG_N2O_TRANS;

            //Total eomission when used offsite anaerobic digestion
            GHG_TOT_OFF = GHG_EN + GHG_HOM + GHG_CH4_FER + GHG_STG + GHG_TRANS;

            // GHG_TOT_OFF above reuses current energy emissions plus GHG_HOM and GHG_CH4_FER from
            // the last digester method, then adds storage and transport. The gas totals here take
            // CH4_FER and CH4_HOM as their last writer left them.
            CO2_TOT = EN_CO2;
            CH4_TOT = EN_CH4 + CH4_FER + CH4_HOM + CH4_STG;
            N2O_TOT = EN_N2O + N2O_HOM + N2O_STG;
            // Yearly total times LIFE, as for the other two options, so all three compare over the
            // same number of years.
            GHG_TOT_OFF_LIFE = GHG_TOT_OFF * LIFE;

            #endregion

            #region Offsite waste management unit cost benefit analysis - calculation 

            //Estimate Cost of Transportation for Transportation unit in year-- Slide#37
            COST_TRANS = DEF_COST_TRANS * DISTANCE;

            //Estimate Cost of the waste treatment fee at the offsite AD - Slide#37
            COST_GF = GF * WST_VOL;

            //Estimate Total Cost of Waste Destination - Slide#37
            COST_OFFSITE = TOT_COST_NOAD + COST_TRANS + COST_GF;

            //Estimate NPV of Cost  -- Slide#37

           

            int a = 1;
            // COST_OFFSITE above keeps the whole current yearly cost and adds transport and the
            // gate fee on WST_VOL, so with non-negative transport and fees the offsite yearly cost
            // is at least the current one.
            double year_cost = 0;
            double total_cost = 0;
            // This loop tests before the first pass, so LIFE < 1 leaves COST_OFF_LIFE at 0.
            // Otherwise it covers years 1 to LIFE.
            while (a <= LIFE)
                {

                // Same discounting as calculation_input4, so for LIFE of 1 or more the two NPVs
                // differ only through the added transport and fee terms.
                year_cost = COST_OFFSITE * Math.Pow(1 + IR, a - 1) / Math.Pow(1 + MDR, a);

                total_cost = total_cost + year_cost;

                a = a + 1;
                }

            COST_OFF_LIFE = total_cost;

            //Estimating what is the Lifetime Less GHG Emmission
            if (GHG_TOT_LIFE < GHG_TOT_AD_LIFE)
            {
                    // On an exact tie BEST_GHG takes the onsite value, but as the two are equal
                    // the message chain below still reports the no-digester choice.
                    BEST_GHG = GHG_TOT_LIFE;
                }
                else
                {
                    BEST_GHG = GHG_TOT_AD_LIFE;
                }
            //Estimating what is the Lifetime Less GHG Emmission compared with the offsite solution
            if (GHG_TOT_OFF_LIFE < BEST_GHG)
            {
                // The offsite value replaces the best only when it is strictly lower.
                BEST_GHG = GHG_TOT_OFF_LIFE;
                }
            //Estimating which is the best GHG emmision without digestor
            if (BEST_GHG == GHG_TOT_LIFE)
            {
                    // The equality checks run in the order no digester, onsite, offsite, so among
                    // equal values the earlier option is reported. If GHG_TOT_AD_LIFE is NaN,
                    // BEST_GHG becomes NaN, every equality fails and no box is shown.
                    MessageBox.Show(" The optimum choice for greenhouse gases emissions is not to install anaerobic digestion. \n Total lifetime emissions without anaerobic digestion = " + GHG_TOT_LIFE + "\n Total lifetime emissions with anaerobic digestion onsite = " + GHG_TOT_AD_LIFE + "\n Total lifetime emissions using an offsite anaerobic digester = " + GHG_TOT_OFF_LIFE, "GREEN HOUSE EMISSIONS RESULTS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //Estimating which is the best GHG emmision with an anaerobic digestor
                    if (BEST_GHG == GHG_TOT_AD_LIFE)
                    {
                        MessageBox.Show(" The optimum choice for greenhouse gases emissions is to install anaerobic digestion onsite. \n Total lifetime emissions with anaerobic digestion onsite = " + GHG_TOT_AD_LIFE + "\n Total lifetime emissions without anaerobic digestion = " + GHG_TOT_LIFE + "\n Total lifetime emissions using an offsite anaerobic digester = " + GHG_TOT_OFF_LIFE, "GREEN HOUSE EMISSIONS RESULTS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        //Estimating which is the best GHG emmision based on offsite solution
                        if (BEST_GHG == GHG_TOT_OFF_LIFE)
                        {
                        MessageBox.Show(" The optimum choice for greenhouse gases emissions is to use anaerobic digestion that is offsite. \n Total lifetime emissions using an offsite anaerobic digester = " + GHG_TOT_OFF_LIFE + "\n Total lifetime emissions with anaerobic digestion onsite = " + GHG_TOT_AD_LIFE + "\n Total lifetime emissions without anaerobic digestion = " + GHG_TOT_LIFE, "GREEN HOUSE EMISSIONS RESULTS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    }
                }

            //Estimating what is the Lifetime Best Cost
            if (COST_NOAD_LIFE < BAL_AD_LIFE)
            {
                    // COST_NOAD_LIFE and COST_OFF_LIFE are positive NPV costs while BAL_AD_LIFE is
                    // the negated onsite balance, so a profitable digester enters as a negative
                    // value and wins.
                    BEST_COST = COST_NOAD_LIFE;
                }
                else
                {
                    BEST_COST = BAL_AD_LIFE;
                }
            //Estimating what is the Lifetime Best Cost compared with the offsite solution
            if (COST_OFF_LIFE < BEST_COST)
            {
                    // As with emissions, offsite wins only when strictly lower, and the messages
                    // are checked in the order no digester, onsite, offsite.
                    BEST_COST = COST_OFF_LIFE;
                }
            //Estimating which is the Best financial solution is without anaerobic digestor
            if (BEST_COST == COST_NOAD_LIFE)
            {
                    // Each message puts the chosen option first and the other two after it; the
                    // figures are joined with default double formatting, not double_conversion.
                    MessageBox.Show(" The optimum choice  financially is not to install anaerobic digestion. \n Total lifetime cost without anaerobic digestion = " + COST_NOAD_LIFE + "\n Total lifetime cost to use an offsite anaerobic digester = " + COST_OFF_LIFE + "\n Total lifetime balance to install anaerobic digestion onsite = " + BAL_AD_LIFE, "FINANCIAL RESULTS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //Estimating which is the Best financial solution is with an anaerobic digestor
                    if (BEST_COST == BAL_AD_LIFE)
                    {
                        MessageBox.Show(" The optimum choice  financially is to install anaerobic digestion onsite. \n Total lifetime balance to install anaerobic digestion onsite = " + BAL_AD_LIFE + "\n Total lifetime cost without anaerobic digestion = " + COST_NOAD_LIFE + "\n Total lifetime cost to use an offsite anaerobic digester = " + COST_OFF_LIFE, "FINANCIAL RESULTS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        //Estimating which is the Best financial solution based on offsite solution
                        if (BEST_COST == COST_OFF_LIFE)
                        {
                        MessageBox.Show(" The optimum choice  financially is to use anaerobic digestion that is offsite. \n Total lifetime cost to use an offsite anaerobic digester = " + COST_OFF_LIFE + "\n Total lifetime balance to install anaerobic digestion onsite = " + BAL_AD_LIFE + "\n Total lifetime cost without anaerobic digestion = " + COST_NOAD_LIFE, "FINANCIAL RESULTS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    }
                }
            #endregion
        }
        #region Utility Methods
        public static string double_conversion(string x)
        {
            string converted;
            if (Convert.ToDouble(x) >= 0 && Convert.ToDouble(x) < 1)
            {
                // Zero is handled on its own because the digit search below would never find a
                // non-zero rounding for it.
                if (Convert.ToDouble(x) == 0)
                {
                    return Convert.ToDouble(x).ToString("n2");
                }
                else
                {
                    // The search starts at two decimals and adds one per pass: 0.0004 gives 0.00,
                    // then 0.000, then 0.0004, which is returned.
                    int i = 3;
                    converted = Convert.ToDouble(x).ToString("n2");
                    while (Convert.ToDouble(converted) == 0)
                    {
                        converted = Convert.ToDouble(x).ToString("n" + i);
                        i++;
                    }
                    return converted;
                }
            }
            else
            {
                // 1234.56 gives 1,235 in a culture with comma grouping, while 0.5 takes the branch
                // above and gives 0.50.
                return Convert.ToDouble(x).ToString("n0");
            }
        }
        /// <summary>
        /// For x in (0,1), counts decimals until rounding is no longer zero. For example, 0.04 goes
        /// n1 → 0.0, n2 → 0.04 and returns 2. Any other value returns 0.
        /// </summary>
        public static int double_conversion_int(string x)
        {
            if (Convert.ToDouble(x) < 1 && Convert.ToDouble(x) > 0)
            {
                double converted;
                // The search starts at one decimal where double_conversion starts at two, so for
                // 0.4 this returns 1 while double_conversion prints 0.40.
                int i = 1;
                converted = Convert.ToDouble(Convert.ToDouble(x).ToString("n" + i));
                while (converted == 0)
                {
                    i++;
                    converted = Convert.ToDouble(Convert.ToDouble(x).ToString("n" + i));
                }
                return i;
            }
            else
            {
                return 0;
            }
        }
        #endregion
      
        /// <summary>
        /// Starts a visible Word instance through COM, adds a document and fills it with a title,
        /// the yearly digester results formatted by double_conversion, and two notes. Each
        /// paragraph is added at the end, formatted, given its text and closed with
        /// InsertParagraphAfter, so the next Add begins after it. The method neither saves nor
        /// closes the document, which stays open in Word.
        /// </summary>
        public static void word_file_option5()
        {
            // Missing.Value fills the optional COM parameters, so Word applies its own defaults
            // for them.
            object oMissing = System.Reflection.Missing.Value;
            _Application oWord = new ApplicationClass();
            oWord.Visible = true; 

            //Create a new document
            _Document oDoc = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            
            // Margins are set in points on the active document, which is the one just added.
            oWord.ActiveDocument.PageSetup.TopMargin = 50;
            oWord.ActiveDocument.PageSetup.BottomMargin = 30;
            oWord.ActiveDocument.PageSetup.LeftMargin = 70;
            oWord.ActiveDocument.PageSetup.RightMargin = 70;

            //Add the Title Paragraph
            Microsoft.Office.Interop.Word.Paragraph oPara1 = oDoc.Content.Paragraphs.Add(ref oMissing);
            oPara1.Range.Font.Bold = 1;
            oPara1.Range.Font.Underline = Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineSingle;
            oPara1.Range.Text = "Potential energy production by an anaerobic digester treating animal waste and the respective reduction of emissions";
            oPara1.Format.SpaceAfter = 0;
            oPara1.Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
            oPara1.Range.InsertParagraphAfter();

            //Paragraph#2
            Microsoft.Office.Interop.Word.Paragraph oPara2;
            oPara2 = oDoc.Content.Paragraphs.Add(ref oMissing);
            oPara2.Range.Font.Bold = 0;
            oPara2.Range.Font.Underline = Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
            oPara2.Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;

            // Each number goes through ToString and then double_conversion, so values below 1 keep
            // their first non-zero digit and larger ones lose their decimals; method is inserted
            // as plain text.
            oPara2.Range.Text = "\n\nTotal amount of waste treated annually (t) : " +
                double_conversion(TOT_IN.ToString()) + "\nPotential annual biogas production (m3) : " +
                double_conversion(BG.ToString()) + "\nBiogas estimation based on : " + method
                + "\n\nAnnual energy consumption for anaerobic digestion (kWh) : " +
                double_conversion(AD_EN_CON.ToString())
                + "\nAnnual electricity production (kWh) : " +
                double_conversion(EL_PROD.ToString())
                + "\nAnnual thermal energy production (kWh) : " +
                double_conversion(TH_PROD.ToString())
                + "\n\nAnnual emissions during energy production (t CO2 eq.) : " +
                double_conversion(CHP_GHG.ToString())
                + "\nAnnual emissions caused by energy consumption for the operation of the digester (t CO2 eq.) : " +
                double_conversion(GHG_EN_EL.ToString())
                + "\nEmissions not emitted from other manure management systems (t CO2 eq.) : " +
                double_conversion(GHG_MAN.ToString());

            oPara2.Format.SpaceAfter = 0;
            oPara2.Range.InsertParagraphAfter();

            //Paragraph#3
            Microsoft.Office.Interop.Word.Paragraph oPara3;
            oPara3 = oDoc.Content.Paragraphs.Add(ref oMissing);
            oPara3.Range.Font.Bold = 1;
            oPara3.Range.Font.Underline = Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineSingle;
            oPara3.Range.Text = "\n\n\nNote\n\n";
            // The note starts its own paragraph, so it does not overwrite the heading.
            oPara3.Range.InsertParagraphAfter();
            oPara3 = oDoc.Content.Paragraphs.Add(ref oMissing);
            oPara3.Range.Font.Bold = 0;
            oPara3.Range.Font.Underline = Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
            oPara3.Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphJustify;
            oPara3.Range.Text = "1. The above results have been estimated using a theoretical general approach based on data collected for Cyprus. Use these for information purpose only. If you proceed with the installation of an anaerobic digester, do not base your investment only on these results, but seek the support from a professional for a specific study for your farm.";

            //Underline the word 'theoretical'
            object start = oPara3.Range.Start + 49;
            // The note opens with "1. The above results have been estimated using a ", which is 49
            // characters, so Start + 49 to Start + 60 spans the 11 letters of "theoretical";
            // changing the note's opening words shifts these offsets.
            object end = oPara3.Range.Start + 60;
            oDoc.Range(ref start, ref end).Underline = Word.WdUnderline.wdUnderlineSingle;

            oPara3.Format.SpaceAfter = 0;
            oPara3.Range.InsertParagraphAfter();

            //Paragraph#4
            Microsoft.Office.Interop.Word.Paragraph oPara4;
            oPara4 = oDoc.Content.Paragraphs.Add(ref oMissing);
            oPara4.Range.Text = "2. For small quantities of waste, the biogas quality and quantity does not allow its use for the production of energy. These results are only theoretical. Do not base your investment only on these results, but seek the support from a professional for a specific study for your farm.";
            oPara4.Format.SpaceAfter = 0;
            oPara4.Range.InsertParagraphAfter();
            
        }
        #endregion


        /// <summary>
        /// Opens the PDF guide stored beside the running assembly by handing its path to
        /// Process.Start; a missing file makes Start throw.
        /// </summary>
        public static void load_manual()
        {
            // CodeBase gives the assembly location as a URI string; its directory part is joined
            // to the file name with a backslash.
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
            Process proc = new Process();
            proc.StartInfo = new System.Diagnostics.ProcessStartInfo(strPath + "\\FARMS_guide.pdf");
            proc.Start();
        }

        /// <summary>
        /// Puts the factors, prices and defaults of the first field region back to their declared
        /// values and empties the yearly lists, so calculation_input4_slide34 starts new rows at
        /// index 0. It leaves user_input, method, farm_name, best_ghg, best_cost, GHG_MAN,
        /// population and every working result as they are, until a calculation method overwrites
        /// them.
        /// </summary>
        public static void reset_values()
        {
            #region Allocate Default Values

            // Each value repeats its field initializer, so a default changed in one place must be
            // changed in the other as well.
            FEN_CON_COW = 565;
            FEN_CON_COW_EL = 28.5;
            FEN_CON_COW_DSL = 44.8;
            FEN_CON_COW_LPG = 26.7;
            DSL_EN_CONT = 43;
            LPG_EN_CONT = 47.3;
            DSL_DEN = 0.85;
            LPG_DEN = 0.54;
            EF_CH4_FER_COW = 79;
            EF_CH4_MAN_COW = 16.0;
            EF_N2O_MAN_COW = 2.357;
            FEN_CON_PIG = 60.6;
            FEN_CON_PIG_EL = 28.7;
            FEN_CON_PIG_DSL = 48.3;
            FEN_CON_PIG_LPG = 23;
            EF_CH4_FER_PIG = 1.5;
            EF_CH4_MAN_PIG = 10.0;
            EF_N2O_MAN_PIG = 0.2514;
            FEN_CON_POU = 0.777;
            FEN_CON_POU_EL = 28.3;
            FEN_CON_POU_DSL = 41.3;
            FEN_CON_POU_LPG = 30.4;
            EF_CH4_FER_POU = 0.03;
            EF_CH4_MAN_POU = 0.117;
            EF_N2O_MAN_POU = 0.0188;
            EF_CO2_ELE = 78.94;
            EF_CH4_ELE = 0.003;
            EF_N2O_ELE = 0.0006;
            EF_CO2_DSL = 74.1;
            EF_CH4_DSL = 0.01;
            EF_N2O_DSL = 0.0006;
            EF_CO2_LPG = 63.1;
            EF_CH4_LPG = 0.005;
            EF_N2O_LPG = 0.0001;
            GWP_CH4 = 21;
            GWP_N2O = 310;
            EFF_DSL = 85;
            EFF_LPG = 85;
            FWST_PROD_COW = 2.68;
            WST_TS_COW = 14;
            WST_VS_COW = 65;
            FBG_WST_COW = 20;
            WST_BULK_COW = 1.55;
            WST_COD_COW = 191;
            FWST_PROD_PIG = 3.094;
            WST_TS_PIG = 5;
            WST_VS_PIG = 70;
            FBG_WST_PIG = 25;
            WST_BULK_PIG = 0.973;
            WST_COD_PIG = 40;
            FWST_PROD_POU = 0.01254;
            WST_TS_POU = 39;
            WST_VS_POU = 63;
            FBG_WST_POU = 40;
            WST_BULK_POU = 0.546;
            WST_COD_POU = 190;
            FAD_EN_CON = 469;
            FBG_VS = 0.867;
            FBG_COD = 0.55;
            BG_CH4 = 60;
            BG_CO2 = 40;
            GEN_EFF_EL = 35;
            GEN_EFF_TH = 50;
            CH4_EN = 9.8;
            CH4_DEN = 0.668;
            CO2_DEN = 1.842;
            DE = 95;
            DEF_GHG_COST = 2;
            DEF_RATE = 10;
            DEF_PER = 10;
            DEF_IR = 1.83;
            DEF_MDR = 6.5;
            DEF_GF = 100;
            DEF_EL_PRICE = 0.135;
            DEF_DSL_BPRICE = 1.419;
            DEF_EL_BPRICE = 0.16953;
            DEF_LPG_BPRICE = 0.68;
            DEF_LAND_RENT = 10;
            DEF_LAND_PRICE = 80;
            DEF_RT_CM = 20;
            DEF_RT_LAG = 100;
            DEF_AD_HEIGHT = 6;
            DEF_SAF_VOL = 25;
            DEF_LIFE = 20;
            DEF_TAX = 5;
            WST_VOL_IN = 0;
            GHG_COST = 0;
            PAYOFF = 0;
            DEF_GEN_MAINT_COST = 200;
            DEF_OVER = 17.5;
            DEF_AREA_CM = 24;
            DEF_AREA_LAG = 7;
            DEF_OTHAREA_CM = 66;
            DEF_OTHAREA_LAG = 90;
            DEF_CTRL_CM = 10;
            DEF_CTRL_LAG = 3;
            DEF_ACT_VOL_CM = 75;
            DEF_ACT_VOL_LAG = 75;
            DEF_CAP_COST_DIG = 65;
            DEF_CAP_COST_OTHER = 35;
            DEF_LOR_CAP = 15;
            DEF_PER_COST = 48;
            DEF_MAINT_COST = 47;
            DEF_OPER_OTHER_COST = 5;
            DEF_CHP_MAINT_COST = 0.011;
            DEF_PENALTY = 2000;
            DEF_WST_MNG_COST = 120;
            DEF_COST_TRANS = 100;
            DEF_CO2_TRANS = 774;
            DEF_CH4_TRANS = 0.08;
            DEF_N2O_TRANS = 0.3;
            AD_EN_CON = 0;
            EL_BPRICE = 0.16953;
            DSL_BPRICE = 1.419;
            LPG_BPRICE = 0.68;
            A_N.Clear();
            A_LOAN_PAYMENT.Clear();
            A_RUN_COST.Clear();
            A_TAX_COST.Clear();
            A_INCOME.Clear();
            A_BALANCE.Clear();
            A_BALANCE_AD_N.Clear();
        }
        #endregion
    }
}
