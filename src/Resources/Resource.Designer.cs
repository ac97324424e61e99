#pragma warning disable 1591

namespace LawApp
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::PCLCrypto.Resource.String.ApplicationName = global::LawApp.Resource.String.ApplicationName;
			global::PCLCrypto.Resource.String.Hello = global::LawApp.Resource.String.Hello;
			global::PCLStorage.Resource.String.ApplicationName = global::LawApp.Resource.String.ApplicationName;
			global::PCLStorage.Resource.String.Hello = global::LawApp.Resource.String.Hello;
		}

		public class Attribute
		{
			public const int adSize = 2130771971;
			public const int adSizes = 2130771972;
			public const int adUnitId = 2130771973;
			public const int circleCrop = 2130771970;
			public const int imageAspectRatio = 2130771969;
			public const int imageAspectRatioAdjust = 2130771968;

			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Attribute()
			{
			}
		}

		public class Drawable
		{
			public const int A = 2130837504;
			public const int A2 = 2130837505;
			public const int androidhome = 2130837506;
			public const int B = 2130837507;
			public const int background_01 = 2130837508;
			public const int background_02 = 2130837509;
			public const int background_03 = 2130837510;
			public const int background_04 = 2130837511;
			public const int bground = 2130837512;
			public const int C = 2130837513;
			public const int customborder = 2130837514;
			public const int D = 2130837515;
			public const int E = 2130837516;
			public const int F = 2130837517;
			public const int G = 2130837518;
			public const int H = 2130837519;
			public const int hammer = 2130837520;
			public const int homeicon = 2130837521;
			public const int I = 2130837522;
			public const int Icon = 2130837523;
			public const int J = 2130837524;
			public const int K = 2130837525;
			public const int L = 2130837526;
			public const int legal_background_1a = 2130837527;
			public const int M = 2130837528;
			public const int more = 2130837529;
			public const int N = 2130837530;
			public const int new_hammer = 2130837531;
			public const int O = 2130837532;
			public const int P = 2130837533;
			public const int Q = 2130837534;
			public const int R = 2130837535;
			public const int S = 2130837536;
			public const int search30 = 2130837537;
			public const int splash = 2130837538;
			public const int splash2 = 2130837539;
			public const int square3 = 2130837540;
			public const int T = 2130837541;
			public const int U = 2130837542;
			public const int V = 2130837543;
			public const int W = 2130837544;
			public const int X = 2130837545;
			public const int Y = 2130837546;
			public const int Z = 2130837547;

			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable()
			{
			}
		}

		public class Id
		{
			public const int Image = 2131230742;
			public const int LinearLayout = 2131230743;
			public const int LinearLayout1 = 2131230723;
			public const int LinearLayout22 = 2131230728;
			public const int Text = 2131230736;
			public const int Text1 = 2131230737;
			public const int Text2 = 2131230738;
			public const int adjust_height = 2131230720;
			public const int adjust_width = 2131230721;
			public const int btnCancel = 2131230752;
			public const int btnSearch = 2131230751;
			public const int btnSeeAlso = 2131230735;
			public const int buttonAddToDo = 2131230726;
			public const int checkToDoItem = 2131230745;
			public const int chkMeaningSearch = 2131230748;
			public const int chkNotesSearch = 2131230749;
			public const int chkTermSearch = 2131230747;
			public const int gridView1 = 2131230740;
			public const int home = 2131230755;
			public const int linOne = 2131230731;
			public const int linearLayout1 = 2131230741;
			public const int linearLayout2 = 2131230739;
			public const int listViewToDo = 2131230727;
			public const int menu_refresh = 2131230753;
			public const int none = 2131230722;
			public const int progressBar1 = 2131230729;
			public const int scroll1 = 2131230730;
			public const int search = 2131230754;
			public const int textNewToDo = 2131230725;
			public const int textViewTitle = 2131230724;
			public const int txtDef = 2131230733;
			public const int txtHeader = 2131230746;
			public const int txtInputSearch = 2131230750;
			public const int txtNotes = 2131230734;
			public const int txtResultsHeader = 2131230744;
			public const int txtTitle = 2131230732;
			public const int imageView1 = 2131230756;
			public const int tvTitle = 2131230757;
			public const int tvMessage = 2131230758;
			public const int mainLayout = 2131230759;
			public const int textView1 = 2131230760;
			public const int txtInput = 2131230761;
			public const int chkFindTerm = 2131230762;
			public const int chkFindMeaning = 2131230763;
			public const int chkFindNotes = 2131230764;
			public const int btnSubmission = 2131230765;
			public const int btnAddQuick = 2131230766;
			public const int tvChosenTitle = 2131230767;
			public const int tvChosenMeaning = 2131230768;
			public const int tvChosenNotes = 2131230769;
			public const int btChosenSeeAlso = 2131230770;
			public const int action_search = 2131230771;
			public const int action_home = 2131230772;
			public const int returnToSearch = 2131230773;

			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id()
			{
			}
		}

		public class Integer
		{
			public const int google_play_services_version = 2131034112;

			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Integer()
			{
			}
		}

		public class Layout
		{
			public const int About = 2130903040;
			public const int Activity_To_Do = 2130903041;
			public const int ChosenTerm = 2130903042;
			public const int CustomView = 2130903043;
			public const int DayTerm = 2130903044;
			public const int Main = 2130903045;
			public const int NewHome = 2130903046;
			public const int PhraseResult = 2130903047;
			public const int Results = 2130903048;
			public const int Row_List_To_Do = 2130903049;
			public const int SearchLayout = 2130903050;
			public const int legalAndLaw = 2130903051;
			public const int newHomeLayout = 2130903052;
			public const int results = 2130903053;
			public const int Layout1 = 2130903054;
			public const int freeSearch = 2130903055;

			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout()
			{
			}
		}

		public class Menu
		{
			public const int activity_main = 2131165184;
			public const int HomeMenu = 2131165185;
			public const int Items = 2131165186;
			public const int legalAndLaw = 2131165187;
			public const int termMenu = 2131165188;
			public const int results = 2131165189;

			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu()
			{
			}
		}

		public class String
		{
			public const int ApplicationName = 2130968586;
			public const int Hello = 2130968585;
			public const int accept = 2130968581;
			public const int add_button_text = 2130968589;
			public const int add_textbox_hint = 2130968588;
			public const int app_name = 2130968587;
			public const int auth_google_play_services_client_facebook_display_name = 2130968577;
			public const int auth_google_play_services_client_google_display_name = 2130968576;
			public const int checkbox_text = 2130968592;
			public const int common_google_play_services_unknown_issue = 2130968578;
			public const int create_calendar_message = 2130968584;
			public const int create_calendar_title = 2130968583;
			public const int decline = 2130968582;
			public const int menu_refresh = 2130968591;
			public const int mobile_services = 2130968590;
			public const int store_picture_message = 2130968580;
			public const int store_picture_title = 2130968579;

			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private String()
			{
			}
		}

		public class Style
		{
			public const int Theme_IAPTheme = 2131099648;
			public const int Theme_Splash = 2131099649;

			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Style()
			{
			}
		}

		public class Styleable
		{
			public static int[] AdsAttrs = new int[] {
					2130771971,
					2130771972,
					2130771973};
			public const int AdsAttrs_adSize = 0;
			public const int AdsAttrs_adSizes = 1;
			public const int AdsAttrs_adUnitId = 2;
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			public const int LoadingImageView_circleCrop = 2;
			public const int LoadingImageView_imageAspectRatio = 1;
			public const int LoadingImageView_imageAspectRatioAdjust = 0;

			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Styleable()
			{
			}
		}
	}
}
