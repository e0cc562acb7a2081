#pragma warning disable 1591

namespace com.mivalin.android.core {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public Resource() {
        }
        
        public class Animation {
            
            // aapt resource value: 0x7f040000
            public static int verify = 2130968576;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public class Attribute {
            
            // aapt resource value: 0x7f010026
            public static int GroupItemTemplate = 2130772006;
            
            // aapt resource value: 0x7f010023
            public static int MvxBind = 2130772003;
            
            // aapt resource value: 0x7f010025
            public static int MvxDropDownItemTemplate = 2130772005;
            
            // aapt resource value: 0x7f010027
            public static int MvxHttpSource = 2130772007;
            
            // aapt resource value: 0x7f010024
            public static int MvxItemTemplate = 2130772004;
            
            // aapt resource value: 0x7f010015
            public static int ahBarColor = 2130771989;
            
            // aapt resource value: 0x7f01001d
            public static int ahBarLength = 2130771997;
            
            // aapt resource value: 0x7f01001c
            public static int ahBarWidth = 2130771996;
            
            // aapt resource value: 0x7f01001a
            public static int ahCircleColor = 2130771994;
            
            // aapt resource value: 0x7f010019
            public static int ahDelayMillis = 2130771993;
            
            // aapt resource value: 0x7f01001b
            public static int ahRadius = 2130771995;
            
            // aapt resource value: 0x7f010016
            public static int ahRimColor = 2130771990;
            
            // aapt resource value: 0x7f010017
            public static int ahRimWidth = 2130771991;
            
            // aapt resource value: 0x7f010018
            public static int ahSpinSpeed = 2130771992;
            
            // aapt resource value: 0x7f010012
            public static int ahText = 2130771986;
            
            // aapt resource value: 0x7f010013
            public static int ahTextColor = 2130771987;
            
            // aapt resource value: 0x7f010014
            public static int ahTextSize = 2130771988;
            
            // aapt resource value: 0x7f010002
            public static int amount = 2130771970;
            
            // aapt resource value: 0x7f01000c
            public static int baseTextColor = 2130771980;
            
            // aapt resource value: 0x7f010006
            public static int baseTextSize = 2130771974;
            
            // aapt resource value: 0x7f010008
            public static int decimalDigitsTextSize = 2130771976;
            
            // aapt resource value: 0x7f01000a
            public static int decimalGravity = 2130771978;
            
            // aapt resource value: 0x7f010004
            public static int decimalMargin = 2130771972;
            
            // aapt resource value: 0x7f010005
            public static int decimalSeparator = 2130771973;
            
            // aapt resource value: 0x7f01000e
            public static int decimalTextColor = 2130771982;
            
            // aapt resource value: 0x7f010010
            public static int decimalUnderline = 2130771984;
            
            // aapt resource value: 0x7f010011
            public static int fontPath = 2130771985;
            
            // aapt resource value: 0x7f010000
            public static int format = 2130771968;
            
            // aapt resource value: 0x7f01000b
            public static int gravity = 2130771979;
            
            // aapt resource value: 0x7f01000f
            public static int includeDecimalSeparator = 2130771983;
            
            // aapt resource value: 0x7f010020
            public static int my_text_size = 2130772000;
            
            // aapt resource value: 0x7f01001f
            public static int resize_all_number = 2130771999;
            
            // aapt resource value: 0x7f010021
            public static int resize_from_string_length = 2130772001;
            
            // aapt resource value: 0x7f01001e
            public static int should_resize = 2130771998;
            
            // aapt resource value: 0x7f010022
            public static int size_ratio = 2130772002;
            
            // aapt resource value: 0x7f010001
            public static int symbol = 2130771969;
            
            // aapt resource value: 0x7f010009
            public static int symbolGravity = 2130771977;
            
            // aapt resource value: 0x7f010003
            public static int symbolMargin = 2130771971;
            
            // aapt resource value: 0x7f01000d
            public static int symbolTextColor = 2130771981;
            
            // aapt resource value: 0x7f010007
            public static int symbolTextSize = 2130771975;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public class Color {
            
            // aapt resource value: 0x7f080047
            public static int AdminDashboardActiveOrdersTextColor = 2131230791;

            // aapt resource value: 0x7f080048
            public static int AdminDashboardNoActiveOrdersTextColor = 2131230792;

            // aapt resource value: 0x7f08007e
            public static int PayButtonBgColor = 2131230846;

            // aapt resource value: 0x7f08004c
            public static int SearchStoreBackground = 2131230796;

            // aapt resource value: 0x7f080066
            public static int TextDarkBlue = 2131230822;

            // aapt resource value: 0x7f08004a
            public static int activeOrdersBackground = 2131230794;

            // aapt resource value: 0x7f080001
            public static int adminDashboardTitle = 2131230721;
            
            // aapt resource value: 0x7f080077
            public static int animationLine = 2131230839;
            
            // aapt resource value: 0x7f080039
            public static int backToListBackground = 2131230777;
            
            // aapt resource value: 0x7f08005c
            public static int backToPaymentOptionBackground = 2131230812;
            
            // aapt resource value: 0x7f080010
            public static int black1 = 2131230736;
            
            // aapt resource value: 0x7f080011
            public static int black2 = 2131230737;
            
            // aapt resource value: 0x7f080012
            public static int black3 = 2131230738;
            
            // aapt resource value: 0x7f080013
            public static int black4 = 2131230739;
            
            // aapt resource value: 0x7f080014
            public static int black5 = 2131230740;
            
            // aapt resource value: 0x7f080015
            public static int black6 = 2131230741;
            
            // aapt resource value: 0x7f080016
            public static int black7 = 2131230742;
            
            // aapt resource value: 0x7f08000a
            public static int blue1 = 2131230730;
            
            // aapt resource value: 0x7f08000b
            public static int blue2 = 2131230731;
            
            // aapt resource value: 0x7f08000c
            public static int blue3 = 2131230732;
            
            // aapt resource value: 0x7f08000d
            public static int blue4 = 2131230733;
            
            // aapt resource value: 0x7f08000e
            public static int blue5 = 2131230734;
            
            // aapt resource value: 0x7f08000f
            public static int blue6 = 2131230735;
            
            // aapt resource value: 0x7f08005f
            public static int cardDetails = 2131230815;
            
            // aapt resource value: 0x7f080078
            public static int cartCounter = 2131230840;
            
            // aapt resource value: 0x7f08003b
            public static int deleteItemButtonGradientEnd = 2131230779;
            
            // aapt resource value: 0x7f08003a
            public static int deleteItemButtonGradientStart = 2131230778;
            
            // aapt resource value: 0x7f080057
            public static int detailsText = 2131230807;
            
            // aapt resource value: 0x7f080089
            public static int errorOfflineListOkButton = 2131230857;

            // aapt resource value: 0x7f08005a
            public static int errorText = 2131230810;
            
            // aapt resource value: 0x7f08006a
            public static int eulaCancelBtn = 2131230826;

            // aapt resource value: 0x7f08006d
            public static int eulaCancelBtnText = 2131230829;

            // aapt resource value: 0x7f08006b
            public static int eulaCloseBtn = 2131230827;

            // aapt resource value: 0x7f08006e
            public static int eulaCloseBtnText = 2131230830;

            // aapt resource value: 0x7f080069
            public static int eulaConfirmBtn = 2131230825;

            // aapt resource value: 0x7f080068
            public static int eulaTextColor = 2131230824;

            // aapt resource value: 0x7f08006c
            public static int eulaTitleBackground = 2131230828;

            // aapt resource value: 0x7f080020
            public static int ewpsAddRemoveItemBackground = 2131230752;

            // aapt resource value: 0x7f080021
            public static int ewpsAddRemoveItemText = 2131230753;

            // aapt resource value: 0x7f080022
            public static int ewpsListTitleBackground = 2131230754;
            
            // aapt resource value: 0x7f08001e
            public static int ewpsSecondaryTitleBackground = 2131230750;

            // aapt resource value: 0x7f08001f
            public static int ewpsSecondaryTitleText = 2131230751;
            
            // aapt resource value: 0x7f08001d
            public static int ewpsTitleBackground = 2131230749;
            
            // aapt resource value: 0x7f080063
            public static int finishBtn = 2131230819;
            
            // aapt resource value: 0x7f080005
            public static int green1 = 2131230725;
            
            // aapt resource value: 0x7f080006
            public static int green2 = 2131230726;
            
            // aapt resource value: 0x7f080007
            public static int green3 = 2131230727;
            
            // aapt resource value: 0x7f080008
            public static int green4 = 2131230728;
            
            // aapt resource value: 0x7f080009
            public static int green5 = 2131230729;
            
            // aapt resource value: 0x7f080065
            public static int guessedLine = 2131230821;
            
            // aapt resource value: 0x7f08005d
            public static int hint = 2131230813;
            
            // aapt resource value: 0x7f080082
            public static int historicalTransactionAmount = 2131230850;

            // aapt resource value: 0x7f080083
            public static int historicalTransactionDate = 2131230851;

            // aapt resource value: 0x7f080084
            public static int historicalTransactionId = 2131230852;

            // aapt resource value: 0x7f080075
            public static int interventionApproveBtn = 2131230837;

            // aapt resource value: 0x7f08002c
            public static int interventionBackground = 2131230764;

            // aapt resource value: 0x7f080076
            public static int interventionCloseBtn = 2131230838;

            // aapt resource value: 0x7f08002a
            public static int interventionHeader = 2131230762;

            // aapt resource value: 0x7f08002d
            public static int interventionItemBackground = 2131230765;

            // aapt resource value: 0x7f08002e
            public static int interventionSeperator = 2131230766;

            // aapt resource value: 0x7f08002f
            public static int interventionText = 2131230767;

            // aapt resource value: 0x7f08002b
            public static int interventionTotal = 2131230763;
            
            // aapt resource value: 0x7f080088
            public static int itemLine = 2131230856;
            
            // aapt resource value: 0x7f08004d
            public static int itemListViewAdminSeperator = 2131230797;

            // aapt resource value: 0x7f08001c
            public static int itemPromoIndicator = 2131230748;

            // aapt resource value: 0x7f08001b
            public static int itemtotalbackground = 2131230747;

            // aapt resource value: 0x7f080036
            public static int mainNavBackground = 2131230774;

            // aapt resource value: 0x7f080073
            public static int mainNavEula = 2131230835;

            // aapt resource value: 0x7f080072
            public static int mainNavHistory = 2131230834;

            // aapt resource value: 0x7f08006f
            public static int mainNavItems = 2131230831;

            // aapt resource value: 0x7f080038
            public static int mainNavItemsCountColor = 2131230776;

            // aapt resource value: 0x7f080070
            public static int mainNavLocalization = 2131230832;

            // aapt resource value: 0x7f080033
            public static int mainNavResetBtnBackground = 2131230771;

            // aapt resource value: 0x7f080034
            public static int mainNavResetBtnText = 2131230772;

            // aapt resource value: 0x7f080071
            public static int mainNavScanCart = 2131230833;

            // aapt resource value: 0x7f080035
            public static int mainNavSeperator = 2131230773;

            // aapt resource value: 0x7f080037
            public static int mainNavTransactionColor = 2131230775;
            
            // aapt resource value: 0x7f080074
            public static int mainNavTransactionNum = 2131230836;

            // aapt resource value: 0x7f080032
            public static int mainTextSystemValidating = 2131230770;

            // aapt resource value: 0x7f08003d
            public static int operatorMenuBackground = 2131230781;

            // aapt resource value: 0x7f08003c
            public static int operatorMenuButtonsBackground = 2131230780;
            
            // aapt resource value: 0x7f080046
            public static int operatorMenuButtonsBorder = 2131230790;

            // aapt resource value: 0x7f080045
            public static int operatorMenuButtonsText = 2131230789;

            // aapt resource value: 0x7f080044
            public static int operatorOrderDetailsText = 2131230788;

            // aapt resource value: 0x7f080043
            public static int operatorOrderDetailsTextBackground = 2131230787;

            // aapt resource value: 0x7f080041
            public static int operatorSmartBoxRebootButtonBackground = 2131230785;

            // aapt resource value: 0x7f08003e
            public static int operatorSmartBoxResetButtonBackground = 2131230782;

            // aapt resource value: 0x7f08003f
            public static int operatorSmartBoxWeightButtonBackground = 2131230783;

            // aapt resource value: 0x7f080040
            public static int operatorSmartBoxWeightButtonColor = 2131230784;

            // aapt resource value: 0x7f080042
            public static int operatorSmartBoxWeightTextColor = 2131230786;

            // aapt resource value: 0x7f080064
            public static int oppsTitleText = 2131230820;

            // aapt resource value: 0x7f08007d
            public static int payButtonTextColor = 2131230845;

            // aapt resource value: 0x7f08007c
            public static int paymentAmount = 2131230844;

            // aapt resource value: 0x7f080081
            public static int paymentSeperator = 2131230849;

            // aapt resource value: 0x7f08007b
            public static int paymentTotal = 2131230843;

            // aapt resource value: 0x7f08005e
            public static int personalDetails = 2131230814;

            // aapt resource value: 0x7f080026
            public static int pospaymentButtonBackground = 2131230758;

            // aapt resource value: 0x7f080027
            public static int pospaymentButtonColor = 2131230759;

            // aapt resource value: 0x7f080029
            public static int pospaymentHelpColor = 2131230761;

            // aapt resource value: 0x7f080023
            public static int pospaymentMainTitleText = 2131230755;

            // aapt resource value: 0x7f080025
            public static int pospaymentOrderNumberText = 2131230757;

            // aapt resource value: 0x7f080028
            public static int pospaymentQRColor = 2131230760;

            // aapt resource value: 0x7f080024
            public static int pospaymentSecondaryTitleText = 2131230756;

            // aapt resource value: 0x7f080067
            public static int quantity = 2131230823;
            
            // aapt resource value: 0x7f08004f
            public static int rateAppSeparator = 2131230799;

            // aapt resource value: 0x7f080079
            public static int rateBtnBackground = 2131230841;

            // aapt resource value: 0x7f08007a
            public static int rateBtnText = 2131230842;

            // aapt resource value: 0x7f080050
            public static int rateButton = 2131230800;

            // aapt resource value: 0x7f080055
            public static int rateNeverAskAgain = 2131230805;

            // aapt resource value: 0x7f080054
            public static int rateNotNow = 2131230804;

            // aapt resource value: 0x7f080052
            public static int rateStarEmpty = 2131230802;

            // aapt resource value: 0x7f080051
            public static int rateStarFill = 2131230801;

            // aapt resource value: 0x7f08004e
            public static int rateTitle = 2131230798;

            // aapt resource value: 0x7f080053
            public static int rateUserText = 2131230803;

            // aapt resource value: 0x7f080060
            public static int saveCardDetails = 2131230816;

            // aapt resource value: 0x7f080062
            public static int saveCreditDetailsButton = 2131230818;

            // aapt resource value: 0x7f080061
            public static int saveCreditDetailsText = 2131230817;

            // aapt resource value: 0x7f080019
            public static int saved = 2131230745;

            // aapt resource value: 0x7f080031
            public static int scanBoxQRText = 2131230769;

            // aapt resource value: 0x7f080030
            public static int scanCartQRText = 2131230768;

            // aapt resource value: 0x7f080049
            public static int scanItemText = 2131230793;

            // aapt resource value: 0x7f08004b
            public static int searchTransactionText = 2131230795;

            // aapt resource value: 0x7f080018
            public static int seperator = 2131230744;

            // aapt resource value: 0x7f080087
            public static int spinnerText = 2131230855;

            // aapt resource value: 0x7f080086
            public static int tagtext = 2131230854;

            // aapt resource value: 0x7f080002
            public static int teal = 2131230722;

            // aapt resource value: 0x7f080003
            public static int tealdark = 2131230723;

            // aapt resource value: 0x7f080004
            public static int text_shadow = 2131230724;

            // aapt resource value: 0x7f080017
            public static int topnav = 2131230743;

            // aapt resource value: 0x7f08001a
            public static int total = 2131230746;
            
            // aapt resource value: 0x7f08005b
            public static int transactionFailed = 2131230811;

            // aapt resource value: 0x7f080059
            public static int transactionId = 2131230809;

            // aapt resource value: 0x7f080058
            public static int transactionSuccess = 2131230808;

            // aapt resource value: 0x7f080056
            public static int userDetailsDescription = 2131230806;
            
            // aapt resource value: 0x7f08007f
            public static int viewHistoricalTransactionBackground = 2131230847;

            // aapt resource value: 0x7f080085
            public static int viewHistoricalTransactionBtn = 2131230853;

            // aapt resource value: 0x7f080080
            public static int viewHistoricalTransactionTextColor = 2131230848;

            // aapt resource value: 0x7f080000
            public static int white = 2131230720;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public class Dimension {
            
            // aapt resource value: 0x7f09005f
            public static int HistoricalAmountDecimalMargin = 2131296351;
            
            // aapt resource value: 0x7f09002b
            public static int OperatorOrderBaseSize = 2131296299;

            // aapt resource value: 0x7f09002e
            public static int OperatorOrderDecimalMargin = 2131296302;

            // aapt resource value: 0x7f09002c
            public static int OperatorOrderDecimalSize = 2131296300;

            // aapt resource value: 0x7f09002d
            public static int OperatorOrderSymbolSize = 2131296301;

            // aapt resource value: 0x7f090059
            public static int PaymentTotalBaseSize = 2131296345;

            // aapt resource value: 0x7f09005c
            public static int PaymentTotalDecimalMargin = 2131296348;

            // aapt resource value: 0x7f09005a
            public static int PaymentTotalDecimalSize = 2131296346;

            // aapt resource value: 0x7f09005b
            public static int PaymentTotalSymbolSize = 2131296347;

            // aapt resource value: 0x7f09001d
            public static int adminDashboardMainTitle = 2131296285;

            // aapt resource value: 0x7f090042
            public static int backTextEwps = 2131296322;

            // aapt resource value: 0x7f090041
            public static int backTextGoToCheckOut = 2131296321;

            // aapt resource value: 0x7f090047
            public static int backTextHistory = 2131296327;

            // aapt resource value: 0x7f090056
            public static int backTextNav = 2131296342;

            // aapt resource value: 0x7f090049
            public static int backTextOperatorInterventions = 2131296329;

            // aapt resource value: 0x7f090045
            public static int backTextOperatorMenu = 2131296325;

            // aapt resource value: 0x7f090044
            public static int backTextOperatorStoreSelection = 2131296324;

            // aapt resource value: 0x7f090046
            public static int backTextOperatorTransactions = 2131296326;

            // aapt resource value: 0x7f09004a
            public static int backTextOperatorViewBox = 2131296330;

            // aapt resource value: 0x7f090048
            public static int backTextOperatorWaves = 2131296328;

            // aapt resource value: 0x7f090043
            public static int backTextScanCart = 2131296323;

            // aapt resource value: 0x7f09003f
            public static int cardDetails = 2131296319;

            // aapt resource value: 0x7f090010
            public static int depositBaseSize = 2131296272;

            // aapt resource value: 0x7f090013
            public static int depositDecimalMargin = 2131296275;

            // aapt resource value: 0x7f090011
            public static int depositDecimalSize = 2131296273;

            // aapt resource value: 0x7f090014
            public static int depositSymbolMargin = 2131296276;

            // aapt resource value: 0x7f090012
            public static int depositSymbolSize = 2131296274;

            // aapt resource value: 0x7f090037
            public static int email = 2131296311;
            
            // aapt resource value: 0x7f09003b
            public static int errorText = 2131296315;

            // aapt resource value: 0x7f09004b
            public static int eulaTitleTextSize = 2131296331;
            
            // aapt resource value: 0x7f090052
            public static int historicalTransactionAmount = 2131296338;

            // aapt resource value: 0x7f090053
            public static int historicalTransactionDate = 2131296339;

            // aapt resource value: 0x7f090054
            public static int historicalTransactionId = 2131296340;

            // aapt resource value: 0x7f09004c
            public static int historicalTransactionsMainTitle = 2131296332;

            // aapt resource value: 0x7f09005e
            public static int historyHeaderText = 2131296350;

            // aapt resource value: 0x7f090040
            public static int id = 2131296320;

            // aapt resource value: 0x7f090057
            public static int invoiceMainTitle = 2131296343;
            
            // aapt resource value: 0x7f09000b
            public static int itemBaseSize = 2131296267;

            // aapt resource value: 0x7f090000
            public static int itemBaseSizeSmall = 2131296256;

            // aapt resource value: 0x7f09000e
            public static int itemDecimalMargin = 2131296270;

            // aapt resource value: 0x7f09000c
            public static int itemDecimalSize = 2131296268;

            // aapt resource value: 0x7f090001
            public static int itemDecimalSizeSmall = 2131296257;

            // aapt resource value: 0x7f090032
            public static int itemRowTextLarge = 2131296306;

            // aapt resource value: 0x7f090031
            public static int itemRowTextSmall = 2131296305;

            // aapt resource value: 0x7f09000f
            public static int itemSymbolMargin = 2131296271;

            // aapt resource value: 0x7f09000d
            public static int itemSymbolSize = 2131296269;
            
            // aapt resource value: 0x7f090058
            public static int lastRetainedCard = 2131296344;

            // aapt resource value: 0x7f090029
            public static int mainActivityWeightedText = 2131296297;

            // aapt resource value: 0x7f090028
            public static int mainActivityWeightedsmlText = 2131296296;
            
            // aapt resource value: 0x7f09001b
            public static int mainNavEula = 2131296283;

            // aapt resource value: 0x7f09001a
            public static int mainNavHistory = 2131296282;

            // aapt resource value: 0x7f090017
            public static int mainNavItems = 2131296279;

            // aapt resource value: 0x7f090018
            public static int mainNavItemsCount = 2131296280;

            // aapt resource value: 0x7f09001c
            public static int mainNavLocalization = 2131296284;

            // aapt resource value: 0x7f090019
            public static int mainNavScanCart = 2131296281;

            // aapt resource value: 0x7f090015
            public static int mainTextGoToCheckOut = 2131296277;

            // aapt resource value: 0x7f090016
            public static int mainTextScanCart = 2131296278;

            // aapt resource value: 0x7f09002a
            public static int mainTextScanItem = 2131296298;

            // aapt resource value: 0x7f09003d
            public static int mobilePaymentTitle = 2131296317;

            // aapt resource value: 0x7f090030
            public static int navbarTotaltemsInCartText = 2131296304;

            // aapt resource value: 0x7f09001e
            public static int operatorBoxListMainTitle = 2131296286;

            // aapt resource value: 0x7f090023
            public static int operatorMenuButtonText = 2131296291;

            // aapt resource value: 0x7f090020
            public static int operatorMenuMainTitle = 2131296288;

            // aapt resource value: 0x7f090022
            public static int operatorMenuOrderListButtonText = 2131296290;

            // aapt resource value: 0x7f09002f
            public static int operatorMenuTransactionTitle = 2131296303;

            // aapt resource value: 0x7f090027
            public static int operatorSmartBoxWeightText = 2131296295;

            // aapt resource value: 0x7f09001f
            public static int operatorStoreListMainTitle = 2131296287;

            // aapt resource value: 0x7f090021
            public static int operatorViewBoxMainText = 2131296289;

            // aapt resource value: 0x7f090024
            public static int operatorViewBoxRebootButtonText = 2131296292;

            // aapt resource value: 0x7f090025
            public static int operatorViewBoxResetButtonText = 2131296293;

            // aapt resource value: 0x7f090026
            public static int operatorViewBoxWeightButtonText = 2131296294;

            // aapt resource value: 0x7f090050
            public static int paymentBrand = 2131296336;

            // aapt resource value: 0x7f090051
            public static int paymentBrandNo = 2131296337;

            // aapt resource value: 0x7f09005d
            public static int paymentCheckBox = 2131296349;

            // aapt resource value: 0x7f09003e
            public static int personalDetails = 2131296318;
            
            // aapt resource value: 0x7f090007
            public static int promoBaseSize = 2131296263;

            // aapt resource value: 0x7f09000a
            public static int promoDecimalMargin = 2131296266;

            // aapt resource value: 0x7f090008
            public static int promoDecimalSize = 2131296264;

            // aapt resource value: 0x7f090009
            public static int promoSymbolSize = 2131296265;

            // aapt resource value: 0x7f090034
            public static int rateTitle = 2131296308;

            // aapt resource value: 0x7f09003a
            public static int successTitle = 2131296314;

            // aapt resource value: 0x7f09004e
            public static int total = 2131296334;

            // aapt resource value: 0x7f09004f
            public static int totalAmount = 2131296335;

            // aapt resource value: 0x7f090002
            public static int totalBaseSize = 2131296258;

            // aapt resource value: 0x7f090005
            public static int totalDecimalMargin = 2131296261;

            // aapt resource value: 0x7f090003
            public static int totalDecimalSize = 2131296259;

            // aapt resource value: 0x7f090006
            public static int totalSymbolMargin = 2131296262;

            // aapt resource value: 0x7f090004
            public static int totalSymbolSize = 2131296260;
            
            // aapt resource value: 0x7f09003c
            public static int transactionFailed = 2131296316;

            // aapt resource value: 0x7f090039
            public static int transactionId = 2131296313;

            // aapt resource value: 0x7f090038
            public static int transactionSuccess = 2131296312;

            // aapt resource value: 0x7f090035
            public static int userDetailsDescription = 2131296309;

            // aapt resource value: 0x7f090036
            public static int userName = 2131296310;

            // aapt resource value: 0x7f090033
            public static int versionText = 2131296307;

            // aapt resource value: 0x7f090055
            public static int viewHistoricalTransactionBtn = 2131296341;

            // aapt resource value: 0x7f09004d
            public static int viewHistoricalTransactionTextSize = 2131296333;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        public class Drawable {
            
            // aapt resource value: 0x7f020000
            public static int Add_Product=2130837504;
                        
            // aapt resource value: 0x7f020001
            public static int adminCart = 2130837505;
            
            // aapt resource value: 0x7f020002
            public static int Alert_icon = 2130837506;
            
            // aapt resource value: 0x7f020003
            public static int alertDialogButton = 2130837507;

            // aapt resource value: 0x7f020004
            public static int Amount_Minus=2130837508;
            
            // aapt resource value: 0x7f020005
            public static int Amount_Pluse=2130837509;
            
            // aapt resource value: 0x7f020006
            public static int approved=2130837510;
            
            // aapt resource value: 0x7f020007
            public static int Arrow_Up=2130837511;
            
            // aapt resource value: 0x7f020008
            public static int badge_circle=2130837512;

            // aapt resource value: 0x7f020009
            public static int badge_circle_blue = 2130837513;

            // aapt resource value: 0x7f02000a
            public static int box=2130837514;
            
            // aapt resource value: 0x7f02000b
            public static int boxes=2130837515;
            
            // aapt resource value: 0x7f02000c
            public static int buttonRoundRadius=2130837516;

            // aapt resource value: 0x7f02000d
            public static int card_select_button = 2130837517;

            // aapt resource value: 0x7f02000e
            public static int card_selected_button=2130837518;

            // aapt resource value: 0x7f02000f
            public static int cart=2130837519;
            
            // aapt resource value: 0x7f020010
            public static int cart_icon=2130837520;

            // aapt resource value: 0x7f020011
            public static int cartIcon = 2130837521;

            // aapt resource value: 0x7f020012
            public static int caution=2130837522;
            
            // aapt resource value: 0x7f020013
            public static int check_box_background=2130837523;
            
            // aapt resource value: 0x7f020014
            public static int check_box_design=2130837524;
            
            // aapt resource value: 0x7f020015
            public static int @checked=2130837525;
            
            // aapt resource value: 0x7f020016
            public static int checkouts=2130837526;

            // aapt resource value: 0x7f020017
            public static int clnRewards=2130837527;

            // aapt resource value: 0x7f020018
            public static int creditCards=2130837528;

            // aapt resource value: 0x7f020019
            public static int customprogress=2130837529;

            // aapt resource value: 0x7f02001a
            public static int download_icon=2130837530;

            // aapt resource value: 0x7f02001b
            public static int edit_text_design=2130837531;
            
            // aapt resource value: 0x7f02001c
            public static int editText=2130837532;
            
            // aapt resource value: 0x7f02001d
            public static int editTextRounded=2130837533;
            
            // aapt resource value: 0x7f02001e
            public static int Empty_Product_Icon=2130837534;
            
            // aapt resource value: 0x7f02001f
            public static int error_icon=2130837535;
            
            // aapt resource value: 0x7f020020
            public static int Full_Circle=2130837536;
            
            // aapt resource value: 0x7f020021
            public static int historical_bg=2130837537;
            
            // aapt resource value: 0x7f020022
            public static int ic_errorstatus=2130837538;

            // aapt resource value: 0x7f020023
            public static int ic_successstatus=2130837539;

            // aapt resource value: 0x7f020024
            public static int Icon=2130837540;
            
            // aapt resource value: 0x7f020025
            public static int image_missing2=2130837541;
            
            // aapt resource value: 0x7f020026
            public static int intervention=2130837542;

            // aapt resource value: 0x7f020027
            public static int interventionApproved=2130837543;

            // aapt resource value: 0x7f020028
            public static int interventionRoundBackground=2130837544;

            // aapt resource value: 0x7f020029
            public static int invoice_bg_sml=2130837545;

            // aapt resource value: 0x7f02002a
            public static int layout_rounded=2130837546;

            // aapt resource value: 0x7f02002b
            public static int Line=2130837547;
            
            // aapt resource value: 0x7f02002c
            public static int lockicon=2130837548;
            
            // aapt resource value: 0x7f02002d
            public static int logoWhite=2130837549;
            
            // aapt resource value: 0x7f02002e
            public static int main_menu=2130837550;
            
            // aapt resource value: 0x7f02002f
            public static int moneybag=2130837551;

            // aapt resource value: 0x7f020030
            public static int mpPaymentErrorBtn=2130837552;

            // aapt resource value: 0x7f020031
            public static int mpPaymentSuccessBtn=2130837553;
            
            // aapt resource value: 0x7f020032
            public static int newsmart6=2130837554;
            
            // aapt resource value: 0x7f020033
            public static int notApproved=2130837555;
            
            // aapt resource value: 0x7f020034
            public static int OfflineMode=2130837556;
            
            // aapt resource value: 0x7f020035
            public static int operatorMenuButton=2130837557;

            // aapt resource value: 0x7f020036
            public static int operatorRetrieveWeightButton=2130837558;

            // aapt resource value: 0x7f020037
            public static int pay_btn_red=2130837559;

            // aapt resource value: 0x7f020038
            public static int pay_btn_white=2130837560;

            // aapt resource value: 0x7f020039
            public static int pay_button_rounded=2130837561;
            
            // aapt resource value: 0x7f02003a
            public static int payment=2130837562;

            // aapt resource value: 0x7f02003b
            public static int pci=2130837563;

            // aapt resource value: 0x7f02003c
            public static int processinganimation1=2130837564;
            
            // aapt resource value: 0x7f02003d
            public static int processinganimation2=2130837565;
            
            // aapt resource value: 0x7f02003e
            public static int processinganimation3=2130837566;
            
            // aapt resource value: 0x7f02003f
            public static int processinganimation4=2130837567;
            
            // aapt resource value: 0x7f020040
            public static int processinganimation5=2130837568;
            
            // aapt resource value: 0x7f020041
            public static int promoIndicator=2130837569;
            
            // aapt resource value: 0x7f020042
            public static int Remove_Product=2130837570;
            
            // aapt resource value: 0x7f020043
            public static int rewardsTag2=2130837571;
            
            // aapt resource value: 0x7f020044
            public static int round_layout=2130837572;
            
            // aapt resource value: 0x7f020045
            public static int roundedbg=2130837573;
            
            // aapt resource value: 0x7f020046
            public static int roundedbgdark=2130837574;
            
            // aapt resource value: 0x7f020047
            public static int scanItem=2130837575;

            // aapt resource value: 0x7f020048
            public static int scanWave=2130837576;
            
            // aapt resource value: 0x7f020049
            public static int settingsIcon=2130837577;
            
            // aapt resource value: 0x7f02004a
            public static int share_icon=2130837578;
            
            // aapt resource value: 0x7f02004b
            public static int splash=2130837579;

            // aapt resource value: 0x7f02004c
            public static int mivalinLogo=2130837580;

            // aapt resource value: 0x7f02004d
            public static int systempreferences=2130837581;
            
            // aapt resource value: 0x7f02004e
            public static int toggle_en=2130837582;
            
            // aapt resource value: 0x7f02004f
            public static int toggle_selector=2130837583;
            
            // aapt resource value: 0x7f020050
            public static int @unchecked=2130837584;
            
            // aapt resource value: 0x7f020051
            public static int warningIcon=2130837585;
            
            // aapt resource value: 0x7f020052
            public static int weighted=2130837586;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public class Id {
            
            // aapt resource value: 0x7f0a0103
            public static int ButtonsLayout = 2131362051;
            
            // aapt resource value: 0x7f0a0048
            public static int LinearLayout02 = 2131361864;
            
            // aapt resource value: 0x7f0a0001
            public static int MvxBindableListItemTagUnique=2131361793;
            
            // aapt resource value: 0x7f0a0000
            public static int MvxBindingTagUnique=2131361792;
            
            // aapt resource value: 0x7f0a010b
            public static int PersonalDetailsLayout = 2131362059;
            
            // aapt resource value: 0x7f0a007c
            public static int RelativeVerifyingCartLayout = 2131361916;
            
            // aapt resource value: 0x7f0a00cb
            public static int StartLayout = 2131361995;
            
            // aapt resource value: 0x7f0a0079
            public static int TitleLayout = 2131361913;
            
            // aapt resource value: 0x7f0a0043
            public static int TransactionLayout = 2131361859;
            
            // aapt resource value: 0x7f0a009f
            public static int WeightUnit = 2131361951;
            
            // aapt resource value: 0x7f0a001a
            public static int activeOrders = 2131361818;
            
            // aapt resource value: 0x7f0a00ef
            public static int addCommentRelativeLayout = 2131362031;
            
            // aapt resource value: 0x7f0a0057
            public static int addItemTv = 2131361879;
            
            // aapt resource value: 0x7f0a001e
            public static int adminDashboardlayout = 2131361822;
            
            // aapt resource value: 0x7f0a000f
            public static int adminHeaderLinerLayout = 2131361807;
            
            // aapt resource value: 0x7f0a001c
            public static int adminLastOrdersLv = 2131361820;
            
            // aapt resource value: 0x7f0a0011
            public static int adminMenuBtn = 2131361809;
            
            // aapt resource value: 0x7f0a0013
            public static int adminNameTv = 2131361811;
            
            // aapt resource value: 0x7f0a010c
            public static int amountText = 2131362060;
            
            // aapt resource value: 0x7f0a0076
            public static int approveBtn = 2131361910;
            
            // aapt resource value: 0x7f0a00cd
            public static int approveIntervention = 2131361997;
            
            // aapt resource value: 0x7f0a00cc
            public static int aprrovedText = 2131361996;
            
            // aapt resource value: 0x7f0a0099
            public static int arrow = 2131361945;
            
            // aapt resource value: 0x7f0a007b
            public static int attendantText = 2131361915;
            
            // aapt resource value: 0x7f0a0096
            public static int avgWeightTv = 2131361942;
            
            // aapt resource value: 0x7f0a003b
            public static int backBtnLayout = 2131361851;
            
            // aapt resource value: 0x7f0a0042
            public static int backTextView = 2131361858;
            
            // aapt resource value: 0x7f0a0031
            public static int badgeCircle = 2131361841;
            
            // aapt resource value: 0x7f0a003e
            public static int barcodeTextView = 2131361854;
            
            // aapt resource value: 0x7f0a0002
            public static int bottom = 2131361794;
            
            // aapt resource value: 0x7f0a00d5
            public static int bottomLayout = 2131362005;
            
            // aapt resource value: 0x7f0a00da
            public static int boxcamera = 2131362010;
            
            // aapt resource value: 0x7f0a0021
            public static int btnLayout = 2131361825;
            
            // aapt resource value: 0x7f0a00c1
            public static int btnsLinearLayout = 2131361985;
            
            // aapt resource value: 0x7f0a0075
            public static int buttonLayout = 2131361909;
            
            // aapt resource value: 0x7f0a0023
            public static int cancelBtn = 2131361827;
            
            // aapt resource value: 0x7f0a0116
            public static int cardCvvEditText = 2131362070;

            // aapt resource value: 0x7f0a010d
            public static int cardDetailsLayout = 2131362061;
                        
            // aapt resource value: 0x7f0a0114
            public static int cardExpEditText = 2131362068;
            
            // aapt resource value: 0x7f0a0112
            public static int cardNoEditText = 2131362066;
            
            // aapt resource value: 0x7f0a0111
            public static int cardNumberLayout = 2131362065;
            
            // aapt resource value: 0x7f0a010e
            public static int cbButton=2131362062;

            // aapt resource value: 0x7f0a0006
            public static int center = 2131361798;
            
            // aapt resource value: 0x7f0a0007
            public static int centerHorizontal = 2131361799;
            
            // aapt resource value: 0x7f0a0053
            public static int centerLayout1 = 2131361875;
            
            // aapt resource value: 0x7f0a0008
            public static int centerVertical = 2131361800;
            
            // aapt resource value: 0x7f0a0118
            public static int checkBox = 2131362072;
            
            // aapt resource value: 0x7f0a0119
            public static int checkBoxText = 2131362073;
            
            // aapt resource value: 0x7f0a0030
            public static int checkoutButton = 2131361840;
            
            // aapt resource value: 0x7f0a002f
            public static int checkoutLayout = 2131361839;
            
            // aapt resource value: 0x7f0a00d3
            public static int checkoutStationsNavBtn = 2131362003;
            
            // aapt resource value: 0x7f0a00b3
            public static int chkState = 2131361971;
            
            // aapt resource value: 0x7f0a0077
            public static int closeBtn = 2131361911;
            
            // aapt resource value: 0x7f0a011b
            public static int contentFrame = 2131362075;
            
            // aapt resource value: 0x7f0a005c
            public static int contentLayout = 2131361884;
            
            // aapt resource value: 0x7f0a0115
            public static int cvvLayout = 2131362069;
            
            // aapt resource value: 0x7f0a00be
            public static int dddRelativeLayout = 2131361982;
            
            // aapt resource value: 0x7f0a00bf
            public static int dddWebView = 2131361983;
            
            // aapt resource value: 0x7f0a0088
            public static int delSwipeTv = 2131361928;
            
            // aapt resource value: 0x7f0a009c
            public static int depositAmount = 2131361948;
            
            // aapt resource value: 0x7f0a009b
            public static int depositLayout = 2131361947;
            
            // aapt resource value: 0x7f0a009d
            public static int depositText = 2131361949;
            
            // aapt resource value: 0x7f0a0020
            public static int dialogText = 2131361824;
            
            // aapt resource value: 0x7f0a00f6
            public static int discountPriceMinusTv = 2131362038;
            
            // aapt resource value: 0x7f0a00f7
            public static int discountPriceTv = 2131362039;
            
            // aapt resource value: 0x7f0a0016
            public static int doneTextView = 2131361814;
            
            // aapt resource value: 0x7f0a0087
            public static int downloadTv = 2131361927;
            
            // aapt resource value: 0x7f0a001d
            public static int drawer_layout = 2131361821;
            
            // aapt resource value: 0x7f0a00f0
            public static int editText1 = 2131362032;
            
            // aapt resource value: 0x7f0a0003
            public static int end = 2131361795;
            
            // aapt resource value: 0x7f0a0045
            public static int errorIcon = 2131361861;
            
            // aapt resource value: 0x7f0a0047
            public static int errorLayout = 2131361863;
            
            // aapt resource value: 0x7f0a0040
            public static int errorOfflineListView = 2131361856;
            
            // aapt resource value: 0x7f0a003f
            public static int errorTextView = 2131361855;
            
            // aapt resource value: 0x7f0a0108
            public static int etServerIP = 2131362056;
            
            // aapt resource value: 0x7f0a004e
            public static int eulaApproveBtn = 2131361870;
            
            // aapt resource value: 0x7f0a0051
            public static int eulaCloseBtn = 2131361873;
            
            // aapt resource value: 0x7f0a004d
            public static int eulaExitBtn = 2131361869;
            
            // aapt resource value: 0x7f0a00b5
            public static int eulaLayout = 2131361973;
            
            // aapt resource value: 0x7f0a004f
            public static int eulaReadOnlyTitleLayout = 2131361871;
            
            // aapt resource value: 0x7f0a0050
            public static int eulaReadOnlyWebView = 2131361872;
            
            // aapt resource value: 0x7f0a004b
            public static int eulaTitleLayout = 2131361867;
            
            // aapt resource value: 0x7f0a004c
            public static int eulaWebView = 2131361868;
            
            // aapt resource value: 0x7f0a0113
            public static int expiryLayout = 2131362067;
            
            // aapt resource value: 0x7f0a00f9
            public static int fieldsLayout=2131362041;
            
            // aapt resource value: 0x7f0a0049
            public static int finish = 2131361865;
            
            // aapt resource value: 0x7f0a00c2
            public static int finishBtn = 2131361986;
            
            // aapt resource value: 0x7f0a0015
            public static int g2coBackBtnLayout = 2131361813;
            
            // aapt resource value: 0x7f0a00e5
            public static int gapTextInfo = 2131362021;
            
            // aapt resource value: 0x7f0a00d9
            public static int getWeightBtn = 2131362009;
            
            // aapt resource value: 0x7f0a006c
            public static int historicalHeaderLayout = 2131361900;
            
            // aapt resource value: 0x7f0a0068
            public static int historicalTransactionAmount = 2131361896;
            
            // aapt resource value: 0x7f0a0067
            public static int historicalTransactionDate = 2131361895;
            
            // aapt resource value: 0x7f0a006f
            public static int historicalTransactionHeaderAmount = 2131361903;
            
            // aapt resource value: 0x7f0a006e
            public static int historicalTransactionHeaderDate = 2131361902;
            
            // aapt resource value: 0x7f0a006d
            public static int historicalTransactionHeaderId = 2131361901;
            
            // aapt resource value: 0x7f0a0070
            public static int historicalTransactionHeaderViewBtn = 2131361904;
            
            // aapt resource value: 0x7f0a0066
            public static int historicalTransactionId = 2131361894;
            
            // aapt resource value: 0x7f0a0072
            public static int historicalTransactionsLv = 2131361906;
            
            // aapt resource value: 0x7f0a0071
            public static int historicalVerticalSeparatorLayout = 2131361905;
            
            // aapt resource value: 0x7f0a006a
            public static int historicaltransactionslayout = 2131361898;
            
            // aapt resource value: 0x7f0a00b4
            public static int historyLayout = 2131361972;
            
            // aapt resource value: 0x7f0a0062
            public static int ibAddButton = 2131361890;
            
            // aapt resource value: 0x7f0a008f
            public static int ibDeleteButton = 2131361935;
            
            // aapt resource value: 0x7f0a007a
            public static int imageView1 = 2131361914;
            
            // aapt resource value: 0x7f0a00c5
            public static int imageView11 = 2131361989;
            
            // aapt resource value: 0x7f0a009e
            public static int indicator = 2131361950;
            
            // aapt resource value: 0x7f0a00ce
            public static int interventionLayout = 2131361998;
            
            // aapt resource value: 0x7f0a00cf
            public static int interventionList = 2131361999;
            
            // aapt resource value: 0x7f0a0073
            public static int interventionMessage = 2131361907;
            
            // aapt resource value: 0x7f0a00d4
            public static int interventionsNavBtn = 2131362004;
            
            // aapt resource value: 0x7f0a0085
            public static int invoiceTv = 2131361925;
            
            // aapt resource value: 0x7f0a0084
            public static int invoicelayout = 2131361924;
            
            // aapt resource value: 0x7f0a0086
            public static int invoicepdfview = 2131361926;
            
            // aapt resource value: 0x7f0a00a0
            public static int itemNamelayout = 2131361952;
            
            // aapt resource value: 0x7f0a0064
            public static int ivItemImage2 = 2131361892;
            
            // aapt resource value: 0x7f0a00b1
            public static int languageLayout = 2131361969;
            
            // aapt resource value: 0x7f0a00ff
            public static int lastCardTv = 2131362047;
            
            // aapt resource value: 0x7f0a0065
            public static int layout1 = 2131361893;
            
            // aapt resource value: 0x7f0a0009
            public static int left = 2131361801;
            
            // aapt resource value: 0x7f0a0026
            public static int leftLayout = 2131361830;
            
            // aapt resource value: 0x7f0a0012
            public static int leftSeperator = 2131361810;
            
            // aapt resource value: 0x7f0a00a5
            public static int left_drawer = 2131361957;
            
            // aapt resource value: 0x7f0a0029
            public static int linearLayout1 = 2131361833;
            
            // aapt resource value: 0x7f0a0035
            public static int linearLayout2 = 2131361845;
            
            // aapt resource value: 0x7f0a00e1
            public static int linearLayout22 = 2131362017;
            
            // aapt resource value: 0x7f0a00e2
            public static int linearLayout23 = 2131362018;
            
            // aapt resource value: 0x7f0a0082
            public static int linearLayout3 = 2131361922;
            
            // aapt resource value: 0x7f0a0078
            public static int linearLayout4 = 2131361912;
            
            // aapt resource value: 0x7f0a00df
            public static int linearLayout5 = 2131362015;
            
            // aapt resource value: 0x7f0a0074
            public static int listView1 = 2131361908;
            
            // aapt resource value: 0x7f0a00a3
            public static int loadingImage = 2131361955;

            // aapt resource value: 0x7f0a00a1
            public static int loadingProgressBar = 2131361953;

            // aapt resource value: 0x7f0a00a4
            public static int loadingProgressWheel = 2131361956;

            // aapt resource value: 0x7f0a007d
            public static int loadingQrIv = 2131361917;

            // aapt resource value: 0x7f0a0166
            public static int localServerBtn = 2131362150;

            // aapt resource value: 0x7f0a00b6
            public static int logoLayout = 2131361974;

            // aapt resource value: 0x7f0a0037
            public static int lvItemsList = 2131361847;

            // aapt resource value: 0x7f0a00bc
            public static int lvRewardsList = 2131361980;
            
            // aapt resource value: 0x7f0a0024
            public static int mainLinearLayout = 2131361828;
            
            // aapt resource value: 0x7f0a002d
            public static int mainTotalTv = 2131361837;
            
            // aapt resource value: 0x7f0a001f
            public static int mainnav = 2131361823;
            
            // aapt resource value: 0x7f0a0052
            public static int mainscanlayout = 2131361874;
            
            // aapt resource value: 0x7f0a010f
            public static int mcButton = 2131362063;
            
            // aapt resource value: 0x7f0a00d1
            public static int menuLayout = 2131362001;
            
            // aapt resource value: 0x7f0a00c9
            public static int messageText = 2131361993;
            
            // aapt resource value: 0x7f0a0093
            public static int mivtzaSml = 2131361939;
            
            // aapt resource value: 0x7f0a000d
            public static int myTextSize = 2131361805;

            // aapt resource value: 0x7f0a0063
            public static int namelayout = 2131361891;
            
            // aapt resource value: 0x7f0a0056
            public static int navBackLargeTv = 2131361878;
            
            // aapt resource value: 0x7f0a0038
            public static int navBarLayout = 2131361848;
            
            // aapt resource value: 0x7f0a0010
            public static int navBtnLayout = 2131361808;
            
            // aapt resource value: 0x7f0a0028
            public static int navbtniv = 2131361832;
            
            // aapt resource value: 0x7f0a00f3
            public static int notNowTv = 2131362035;
            
            // aapt resource value: 0x7f0a0022
            public static int okBtn=2131361826;
            
            // aapt resource value: 0x7f0a0041
            public static int okButton = 2131361857;
            
            // aapt resource value: 0x7f0a00d6
            public static int operatorStoreSelectionlayout = 2131362006;
            
            // aapt resource value: 0x7f0a00c6
            public static int operator_boxes_listlayout = 2131361990;
            
            // aapt resource value: 0x7f0a00d0
            public static int operator_interventions_list = 2131362000;
            
            // aapt resource value: 0x7f0a00dc
            public static int operator_view_boxlayout = 2131362012;
            
            // aapt resource value: 0x7f0a00e4
            public static int orderAmount = 2131362020;
            
            // aapt resource value: 0x7f0a00dd
            public static int orderIdNameTv = 2131362013;
            
            // aapt resource value: 0x7f0a0080
            public static int orderIdTv = 2131361920;
            
            // aapt resource value: 0x7f0a007f
            public static int orderTV=2131361919;
            
            // aapt resource value: 0x7f0a0081
            public static int orderTVShowToCashier = 2131361921;
            
            // aapt resource value: 0x7f0a00de
            public static int orderTotal = 2131362014;
            
            // aapt resource value: 0x7f0a00d2
            public static int ordersListNavBtn = 2131362002;
            
            // aapt resource value: 0x7f0a000c
            public static int part = 2131361804;
            
            // aapt resource value: 0x7f0a0083
            public static int payInAppTextView = 2131361923;
            
            // aapt resource value: 0x7f0a0100
            public static int paymentBrandNoTextView = 2131362048;
            
            // aapt resource value: 0x7f0a00fe
            public static int paymentBrandTextView = 2131362046;
            
            // aapt resource value: 0x7f0a0061
            public static int pluslayout = 2131361889;
            
            // aapt resource value: 0x7f0a008c
            public static int plusminuslayout = 2131361932;
            
            // aapt resource value: 0x7f0a00ea
            public static int posPaymentRoot = 2131362026;
            
            // aapt resource value: 0x7f0a0167
            public static int productionServerBtn = 2131362151;

            // aapt resource value: 0x7f0a0098
            public static int progressBar = 2131361944;
            
            // aapt resource value: 0x7f0a0097
            public static int progressLayout1 = 2131361943;
            
            // aapt resource value: 0x7f0a0089
            public static int promoTextTv = 2131361929;
            
            // aapt resource value: 0x7f0a00b9
            public static int pushToPosBtn = 2131361977;
            
            // aapt resource value: 0x7f0a007e
            public static int qrCodeIv = 2131361918;
            
            // aapt resource value: 0x7f0a008a
            public static int qtylayout = 2131361930;
            
            // aapt resource value: 0x7f0a00f2
            public static int rateBtn = 2131362034;
            
            // aapt resource value: 0x7f0a00ee
            public static int rating = 2131362030;
            
            // aapt resource value: 0x7f0a00eb
            public static int ratingLayout = 2131362027;
            
            // aapt resource value: 0x7f0a00ed
            public static int ratingRelativeLayout = 2131362029;
            
            // aapt resource value: 0x7f0a00db
            public static int rebootWeightBtn = 2131362011;
            
            // aapt resource value: 0x7f0a00f8
            public static int reductionTitleTv = 2131362040;
            
            // aapt resource value: 0x7f0a0019
            public static int relativeLayout1 = 2131361817;
            
            // aapt resource value: 0x7f0a0017
            public static int relativeLayout2 = 2131361815;
            
            // aapt resource value: 0x7f0a006b
            public static int relativeLayout4 = 2131361899;
            
            // aapt resource value: 0x7f0a0102
            public static int relativeLayoutLine = 2131362050;
            
            // aapt resource value: 0x7f0a0058
            public static int removeItemTv = 2131361880;
            
            // aapt resource value: 0x7f0a00ad
            public static int resetCartLayout=2131361965;
            
            // aapt resource value: 0x7f0a00b0
            public static int resetOrderButton = 2131361968;
            
            // aapt resource value: 0x7f0a000b
            public static int resize = 2131361803;
            
            // aapt resource value: 0x7f0a000e
            public static int resizeFromLength = 2131361806;
            
            // aapt resource value: 0x7f0a00f5
            public static int rewardCurrencyTv = 2131362037;
            
            // aapt resource value: 0x7f0a000a
            public static int right = 2131361802;
            
            // aapt resource value: 0x7f0a00ca
            public static int rightLayout = 2131361994;
            
            // aapt resource value: 0x7f0a002c
            public static int rightLayout1 = 2131361836;
            
            // aapt resource value: 0x7f0a0014
            public static int rightSeperator = 2131361812;
            
            // aapt resource value: 0x7f0a00ba
            public static int right_drawer = 2131361978;
            
            // aapt resource value: 0x7f0a0060
            public static int rootLayout=2131361888;
            
            // aapt resource value: 0x7f0a0025
            public static int rootNavBarLayout = 2131361829;
            
            // aapt resource value: 0x7f0a003c
            public static int roundedMainLayout = 2131361852;
            
            // aapt resource value: 0x7f0a0117
            public static int saveDataLayout = 2131362071;
            
            // aapt resource value: 0x7f0a002a
            public static int saved = 2131361834;
            
            // aapt resource value: 0x7f0a00fd
            public static int savedCardrelativeLayout = 2131362045;
            
            // aapt resource value: 0x7f0a0034
            public static int scanAreaLinearLayout = 2131361844;
            
            // aapt resource value: 0x7f0a0033
            public static int scanAreaWrapper = 2131361843;
            
            // aapt resource value: 0x7f0a005d
            public static int scanBoxWebView = 2131361885;
            
            // aapt resource value: 0x7f0a00ab
            public static int scanCartLayout = 2131361963;
            
            // aapt resource value: 0x7f0a0107
            public static int scanCartWebView = 2131362055;
            
            // aapt resource value: 0x7f0a0036
            public static int scanItemImageView = 2131361846;
            
            // aapt resource value: 0x7f0a0018
            public static int searchView=2131361816;
            
            // aapt resource value: 0x7f0a0094
            public static int seperator = 2131361940;
            
            // aapt resource value: 0x7f0a0101
            public static int seperator1 = 2131362049;
            
            // aapt resource value: 0x7f0a0027
            public static int seperatorLeft = 2131361831;
            
            // aapt resource value: 0x7f0a002e
            public static int seperatorRight = 2131361838;
            
            // aapt resource value: 0x7f0a00a6
            public static int settingsLayout = 2131361958;
            
            // aapt resource value: 0x7f0a00b8
            public static int settingsLogo = 2131361976;
            
            // aapt resource value: 0x7f0a00a8
            public static int settingsLogoLayout = 2131361960;
            
            // aapt resource value: 0x7f0a00a7
            public static int settingsTextLayout = 2131361959;
            
            // aapt resource value: 0x7f0a00ae
            public static int settingsTextLayout2 = 2131361966;
            
            // aapt resource value: 0x7f0a00c4
            public static int shareBtn = 2131361988;
            
            // aapt resource value: 0x7f0a00c3
            public static int shareLayout = 2131361987;
            
            // aapt resource value: 0x7f0a00f1
            public static int showAgainLayout = 2131362033;
            
            // aapt resource value: 0x7f0a0109
            public static int spinnerText = 2131362057;
            
            // aapt resource value: 0x7f0a010a
            public static int splashImageView = 2131362058;
            
            // aapt resource value: 0x7f0a0004
            public static int start = 2131361796;
            
            // aapt resource value: 0x7f0a0095
            public static int stdTv = 2131361941;
            
            // aapt resource value: 0x7f0a005f
            public static int subRootLayout = 2131361887;
            
            // aapt resource value: 0x7f0a0104
            public static int submitBtn = 2131362052;
            
            // aapt resource value: 0x7f0a005e
            public static int superRelativeLayout = 2131361886;
            
            // aapt resource value: 0x7f0a009a
            public static int tagsLayout = 2131361946;
            
            // aapt resource value: 0x7f0a00e9
            public static int tempWeightTextViewThreshold1 = 2131362025;
            
            // aapt resource value: 0x7f0a0168
            public static int testServerBtn = 2131362152;

            // aapt resource value: 0x7f0a001b
            public static int textView1 = 2131361819;
            
            // aapt resource value: 0x7f0a00ac
            public static int textView10=2131361964;
            
            // aapt resource value: 0x7f0a00e3
            public static int textView12 = 2131362019;
            
            // aapt resource value: 0x7f0a0054
            public static int textView2 = 2131361876;
            
            // aapt resource value: 0x7f0a00e6
            public static int textView22 = 2131362022;
            
            // aapt resource value: 0x7f0a0055
            public static int textView3 = 2131361877;
            
            // aapt resource value: 0x7f0a00b7
            public static int textView9 = 2131361975;
            
            // aapt resource value: 0x7f0a00a9
            public static int textViewItems = 2131361961;
            
            // aapt resource value: 0x7f0a00b2
            public static int textViewLanguage = 2131361970;
            
            // aapt resource value: 0x7f0a00af
            public static int textViewOrderCount = 2131361967;
            
            // aapt resource value: 0x7f0a00aa
            public static int textViewOrderNumber = 2131361962;
            
            // aapt resource value: 0x7f0a00a2
            public static int textViewStatus = 2131361954;
            
            // aapt resource value: 0x7f0a0044
            public static int titleLayout = 2131361860;
            
            // aapt resource value: 0x7f0a0046
            public static int titleText = 2131361862;
            
            // aapt resource value: 0x7f0a003d
            public static int titleTextView = 2131361853;
            
            // aapt resource value: 0x7f0a00d7
            public static int toggleButton1 = 2131362007;
            
            // aapt resource value: 0x7f0a0005
            public static int top = 2131361797;
            
            // aapt resource value: 0x7f0a00fc
            public static int totalAmountTextView = 2131362044;
            
            // aapt resource value: 0x7f0a00fa
            public static int totalRelativeLayout = 2131362042;
            
            // aapt resource value: 0x7f0a00fb
            public static int totalTextView = 2131362043;
            
            // aapt resource value: 0x7f0a00c8
            public static int transactionId = 2131361992;
            
            // aapt resource value: 0x7f0a00c0
            public static int transactionSuccess=2131361984;
            
            // aapt resource value: 0x7f0a00c7
            public static int transactionText = 2131361991;
            
            // aapt resource value: 0x7f0a003a
            public static int transactionValidation = 2131361850;
            
            // aapt resource value: 0x7f0a0039
            public static int trxLayout = 2131361849;
            
            // aapt resource value: 0x7f0a004a
            public static int tryAgain = 2131361866;
            
            // aapt resource value: 0x7f0a0032
            public static int tvCartCounter=2131361842;
            
            // aapt resource value: 0x7f0a008d
            public static int tvCurrency2 = 2131361933;
            
            // aapt resource value: 0x7f0a005a
            public static int tvItemName = 2131361882;
            
            // aapt resource value: 0x7f0a0059
            public static int tvItemPrice = 2131361881;
            
            // aapt resource value: 0x7f0a008e
            public static int tvItemPrice2 = 2131361934;
            
            // aapt resource value: 0x7f0a00e7
            public static int tvItemsCount = 2131362023;
            
            // aapt resource value: 0x7f0a00e8
            public static int tvOrderId = 2131362024;
            
            // aapt resource value: 0x7f0a0091
            public static int tvPricePerUnit = 2131361937;
            
            // aapt resource value: 0x7f0a005b
            public static int tvQuantity = 2131361883;
            
            // aapt resource value: 0x7f0a0090
            public static int tvQuantity2 = 2131361936;
        
            // aapt resource value: 0x7f0a00f4
            public static int tvRewardName = 2131362036;
            
            // aapt resource value: 0x7f0a002b
            public static int tvRewardsCounter = 2131361835;
            
            // aapt resource value: 0x7f0a00bb
            public static int tvRewardsHeader = 2131361979;
            
            // aapt resource value: 0x7f0a008b
            public static int tvWeight = 2131361931;
            
            // aapt resource value: 0x7f0a0106
            public static int useDifferentCardBtn = 2131362054;
            
            // aapt resource value: 0x7f0a0105
            public static int useDifferentCardRelativeLayout = 2131362053;
            
            // aapt resource value: 0x7f0a00e0
            public static int validationReason = 2131362016;
            
            // aapt resource value: 0x7f0a011a
            public static int verifyImageView = 2131362074;

            // aapt resource value: 0x7f0a00ec
            public static int verticalSeparetor = 2131362028;
            
            // aapt resource value: 0x7f0a0069
            public static int viewHistoricalTransactionBtn = 2131361897;
            
            // aapt resource value: 0x7f0a0110
            public static int visaButton = 2131362064;
            
            // aapt resource value: 0x7f0a0092
            public static int vscTv = 2131361938;

            // aapt resource value: 0x7f0a00d8
            public static int waveIdLayout = 2131362008;

            // aapt resource value: 0x7f0a00bd
            public static int webView = 2131361981;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public class Layout {
            
            // aapt resource value: 0x7f030000
            public static int AdminDashboard=2130903040;
            
            // aapt resource value: 0x7f030001
            public static int AdminDashboard_root=2130903041;
            
            // aapt resource value: 0x7f030002
            public static int customAlertDialog=2130903042;
            
            // aapt resource value: 0x7f030003
            public static int customConfirmDialog=2130903043;
            
            // aapt resource value: 0x7f030004
            public static int embedded_scan_with_list=2130903044;
            
            // aapt resource value: 0x7f030005
            public static int embedded_scan_with_list_admin_view=2130903045;
            
            // aapt resource value: 0x7f030006
            public static int error_offline_list=2130903046;
            
            // aapt resource value: 0x7f030007
            public static int errorStatusLandingView=2130903047;
            
            // aapt resource value: 0x7f030008
            public static int eula=2130903048;
            
            // aapt resource value: 0x7f030009
            public static int eula_read_only=2130903049;
            
            // aapt resource value: 0x7f03000a
            public static int ewps_root_view=2130903050;
            
            // aapt resource value: 0x7f03000b
            public static int ewps_view=2130903051;
            
            // aapt resource value: 0x7f03000c
            public static int ewpsAndGuess_root_view=2130903052;

            // aapt resource value: 0x7f03000d
            public static int ewpsAndGuess_view=2130903053;
            
            // aapt resource value: 0x7f03000e
            public static int expandeditem=2130903054;

            // aapt resource value: 0x7f03000f
            public static int gotocheckout_root_view=2130903055;
            
            // aapt resource value: 0x7f030010
            public static int gotocheckout_view=2130903056;
            
            // aapt resource value: 0x7f030011
            public static int guessedItemsList_view=2130903057;
            
            // aapt resource value: 0x7f030012
            public static int historical_transaction_details=2130903058;

            // aapt resource value: 0x7f030013
            public static int historical_transactions_root=2130903059;
            
            // aapt resource value: 0x7f030014
            public static int historical_transactions_view=2130903060;
            
            // aapt resource value: 0x7f030015
            public static int intervention=2130903061;
            
            // aapt resource value: 0x7f030016
            public static int intervention_item=2130903062;

            // aapt resource value: 0x7f030017
            public static int intervention_view=2130903063;
            
            // aapt resource value: 0x7f030018
            public static int intervention_view_root=2130903064;
            
            // aapt resource value: 0x7f030019
            public static int invoice_root=2130903065;
            
            // aapt resource value: 0x7f03001a
            public static int invoice_view=2130903066;
            
            // aapt resource value: 0x7f03001b
            public static int items_list_view=2130903067;

            // aapt resource value: 0x7f03001c
            public static int items_list_view_admin=2130903068;
            
            // aapt resource value: 0x7f03001d
            public static int items_list_view_regular_item=2130903069;
            
            // aapt resource value: 0x7f03001e
            public static int items_list_view_regular_item_sml=2130903070;
            
            // aapt resource value: 0x7f03001f
            public static int items_list_view_regular_item_with_tags=2130903071;
            
            // aapt resource value: 0x7f030020
            public static int items_list_view_weight_item=2130903072;

            // aapt resource value: 0x7f030021
            public static int items_list_view_weight_item_sml=2130903073;
            
            // aapt resource value: 0x7f030022
            public static int items_list_view_weight_item_with_tags=2130903074;
            
            // aapt resource value: 0x7f030023
            public static int loading=2130903075;
            
            // aapt resource value: 0x7f030024
            public static int loadingimage=2130903076;
            
            // aapt resource value: 0x7f030025
            public static int loadingprogress=2130903077;

            // aapt resource value: 0x7f030026
            public static int main_activity=2130903078;
            
            // aapt resource value: 0x7f030027
            public static int main_activity_admin_view=2130903079;
            
            // aapt resource value: 0x7f030028
            public static int main_nav=2130903080;
            
            // aapt resource value: 0x7f030029
            public static int main_nav_promos=2130903081;
            
            // aapt resource value: 0x7f03002a
            public static int market_view=2130903082;

            // aapt resource value: 0x7f03002b
            public static int mp_3d_secure_view=2130903083;
            
            // aapt resource value: 0x7f03002c
            public static int offline_list_error_row=2130903084;
            
            // aapt resource value: 0x7f03002d
            public static int okStatusLandingView=2130903085;
            
            // aapt resource value: 0x7f03002e
            public static int operator_boxes_list=2130903086;
            
            // aapt resource value: 0x7f03002f
            public static int operator_boxes_list_root=2130903087;
            
            // aapt resource value: 0x7f030030
            public static int operator_intervention_item=2130903088;
            
            // aapt resource value: 0x7f030031
            public static int operator_interventions_list=2130903089;
            
            // aapt resource value: 0x7f030032
            public static int operator_interventions_list_root=2130903090;
            
            // aapt resource value: 0x7f030033
            public static int operator_menu=2130903091;
            
            // aapt resource value: 0x7f030034
            public static int operator_menu_root=2130903092;

            // aapt resource value: 0x7f030035
            public static int operator_smartbox_item=2130903093;
            
            // aapt resource value: 0x7f030036
            public static int operator_store_selection=2130903094;

            // aapt resource value: 0x7f030037
            public static int operator_store_selection_root=2130903095;
            
            // aapt resource value: 0x7f030038
            public static int operator_view_box=2130903096;
            
            // aapt resource value: 0x7f030039
            public static int operator_view_box_root=2130903097;
            
            // aapt resource value: 0x7f03003a
            public static int orderdetails=2130903098;

            // aapt resource value: 0x7f03003b
            public static int posPayment_nav=2130903099;
            
            // aapt resource value: 0x7f03003c
            public static int posPayment_root_view=2130903100;
            
            // aapt resource value: 0x7f03003d
            public static int pospayment_view=2130903101;
            
            // aapt resource value: 0x7f03003e
            public static int rate_view=2130903102;

            // aapt resource value: 0x7f03003f
            public static int reward_item=2130903103;
            
            // aapt resource value: 0x7f030040
            public static int saved_user_payment=2130903104;
            
            // aapt resource value: 0x7f030041
            public static int scan_cart_root_view=2130903105;
            
            // aapt resource value: 0x7f030042
            public static int scanCart_view=2130903106;
            
            // aapt resource value: 0x7f030043
            public static int settings=2130903107;

            // aapt resource value: 0x7f030044
            public static int spinner_closed_text_view=2130903108;
            
            // aapt resource value: 0x7f030045
            public static int spinner_text_view=2130903109;
            
            // aapt resource value: 0x7f030046
            public static int SplashScreen=2130903110;
            
            // aapt resource value: 0x7f030047
            public static int store_spinner=2130903111;
            
            // aapt resource value: 0x7f030048
            public static int user_details_view=2130903112;
            
            // aapt resource value: 0x7f030049
            public static int verifyCart_root_view=2130903113;
            
            // aapt resource value: 0x7f03004a
            public static int verifycart_view=2130903114;
            
            // aapt resource value: 0x7f03004b
            public static int zxingscanneractivitylayout=2130903115;
            
            // aapt resource value: 0x7f03004c
            public static int zxingscannerfragmentlayout=2130903116;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public class Raw {
            
            // aapt resource value: 0x7f050000
            public static int beep = 2131034112;
            
            // aapt resource value: 0x7f050001
            public static int camera_swap_icon = 2131034113;
            
            // aapt resource value: 0x7f050002
            public static int camera_swap_icon_pressed = 2131034114;
            
            // aapt resource value: 0x7f050003
            public static int flashlight_turn_off_icon = 2131034115;
            
            // aapt resource value: 0x7f050004
            public static int flashlight_turn_off_icon_pressed = 2131034116;
            
            // aapt resource value: 0x7f050005
            public static int flashlight_turn_on_icon = 2131034117;
            
            // aapt resource value: 0x7f050006
            public static int flashlight_turn_on_icon_pressed = 2131034118;
            
            // aapt resource value: 0x7f050007
            public static int ic_btn_search = 2131034119;
            
            // aapt resource value: 0x7f050008
            public static int ocr_turn_off_icon = 2131034120;
            
            // aapt resource value: 0x7f050009
            public static int ocr_turn_on_icon = 2131034121;
            
            // aapt resource value: 0x7f05000a
            public static int scan_line_blue = 2131034122;
            
            // aapt resource value: 0x7f05000b
            public static int scan_line_white = 2131034123;
            
            // aapt resource value: 0x7f05000c
            public static int scandit_logo = 2131034124;
            
            // aapt resource value: 0x7f05000d
            public static int scandit_logo2x = 2131034125;
            
            // aapt resource value: 0x7f05000e
            public static int scandit_logo3x = 2131034126;
            
            static Raw() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
        
        public class String {
            // aapt resource value: 0x7f0600e6
            public static int barcode = 2131099878;
            
            // aapt resource value: 0x7f0600e7
            public static int blocked = 2131099879;
            
            // aapt resource value: 0x7f0600e8
            public static int connectionProblem = 2131099880;
            
            // aapt resource value: 0x7f0600e9
            public static int currentWeight = 2131099881;
            
            // aapt resource value: 0x7f0600ea
            public static int enterWeight = 2131099882;
            
            // aapt resource value: 0x7f0600eb
            public static int illeagelWeight = 2131099883;
            
            // aapt resource value: 0x7f0600ec
            public static int localLanguageCode = 2131099884;
            
            // aapt resource value: 0x7f0600ed
            public static int newWeight = 2131099885;
            
            // aapt resource value: 0x7f0600ee
            public static int noSamples = 2131099886;
            
            // aapt resource value: 0x7f0600ef
            public static int notValidCart = 2131099887;
            
            // aapt resource value: 0x7f0600f0
            public static int pleaseScanItem = 2131099888;
            
            // aapt resource value: 0x7f0600f1
            public static int price = 2131099889;
            
            // aapt resource value: 0x7f0600f2
            public static int samples = 2131099890;
            
            // aapt resource value: 0x7f0600f3
            public static int weighOrEnter = 2131099891;
            
            // aapt resource value: 0x7f06006f
            public static int ItemWeightMissing = 2131099759;
            
            // aapt resource value: 0x7f060070
            public static int ItemWeightMissingValidationOverWeight = 2131099760;
            
            // aapt resource value: 0x7f060071
            public static int ItemWeightMissingValidationUnderWeight = 2131099761;

            // aapt resource value: 0x7f06006e
            public static int NoCartWeight = 2131099758;
            
            // aapt resource value: 0x7f060069
            public static int Okay = 2131099753;
            
            // aapt resource value: 0x7f06006d
            public static int ScaleNoWeight = 2131099757;

            // aapt resource value: 0x7f06006a
            public static int ScaleOverWeight = 2131099754;
            
            // aapt resource value: 0x7f06006b
            public static int ScaleUnderWeight = 2131099755;
            
            // aapt resource value: 0x7f06006c
            public static int ScaleZeroWeight = 2131099756;
            
            // aapt resource value: 0x7f060068
            public static int Unknown = 2131099752;
            
            // aapt resource value: 0x7f060072
            public static int ValidationOverWeight = 2131099762;
            
            // aapt resource value: 0x7f060073
            public static int ValidationUnderWeight = 2131099763;
            
            // aapt resource value: 0x7f060081
            public static int activeOrders = 2131099777;
            
            // aapt resource value: 0x7f06005f
            public static int addedToCart = 2131099743;

            // aapt resource value: 0x7f060087
            public static int admin = 2131099783;
            
            // aapt resource value: 0x7f06008d
            public static int admin_list_transaction = 2131099789;
            
            // aapt resource value: 0x7f060091
            public static int ageRestriction = 2131099793;
            
            // aapt resource value: 0x7f060099
            public static int ageRestrictionTag = 2131099801;
            
            // aapt resource value: 0x7f060001
            public static int app_name = 2131099649;
            
            // aapt resource value: 0x7f060055
            public static int approve = 2131099733;
            
            // aapt resource value: 0x7f060089
            public static int approved = 2131099785;
            
            // aapt resource value: 0x7f06008a
            public static int attention = 2131099786;

            // aapt resource value: 0x7f060088
            public static int awaiting = 2131099784;
            
            // aapt resource value: 0x7f060023
            public static int back = 2131099683;
            
            // aapt resource value: 0x7f060024
            public static int backToList = 2131099684;

            // aapt resource value: 0x7f0600aa
            public static int backToPaymentOptionBtn = 2131099818;
            
            // aapt resource value: 0x7f060033
            public static int basketcode = 2131099699;
            
            // aapt resource value: 0x7f060034
            public static int basketcode1 = 2131099700;
            
            // aapt resource value: 0x7f060035
            public static int basketcode2 = 2131099701;
            
            // aapt resource value: 0x7f06005e
            public static int boxReboot = 2131099742;
            
            // aapt resource value: 0x7f06005d
            public static int boxReset = 2131099741;
            
            // aapt resource value: 0x7f0600c7
            public static int c00004 = 2131099847;
            
            // aapt resource value: 0x7f0600c8
            public static int c00008 = 2131099848;
            
            // aapt resource value: 0x7f0600c9
            public static int c00021 = 2131099849;
            
            // aapt resource value: 0x7f0600ca
            public static int c00022 = 2131099850;
            
            // aapt resource value: 0x7f0600cb
            public static int c00040 = 2131099851;

            // aapt resource value: 0x7f0600cd
            public static int c00105 = 2131099853;
            
            // aapt resource value: 0x7f0600ce
            public static int c00113 = 2131099854;
            
            // aapt resource value: 0x7f0600cf
            public static int c00114 = 2131099855;
            
            // aapt resource value: 0x7f0600cc
            public static int c5100 = 2131099852;

            // aapt resource value: 0x7f060098
            public static int camera_permissions_not_granted = 2131099800;

            // aapt resource value: 0x7f060026
            public static int cancel = 2131099686;

            // aapt resource value: 0x7f0600a1
            public static int cancelBtn = 2131099809;

            // aapt resource value: 0x7f0600b8
            public static int cardDetails = 2131099832;

            // aapt resource value: 0x7f060022
            public static int cartId = 2131099682;

            // aapt resource value: 0x7f06005c
            public static int cartNotFound = 2131099740;

            // aapt resource value: 0x7f06001a
            public static int cartNumber = 2131099674;

            // aapt resource value: 0x7f0600b2
            public static int ccNumber = 2131099826;

            // aapt resource value: 0x7f060029
            public static int checkConnection = 2131099689;

            // aapt resource value: 0x7f060030
            public static int checkmark = 2131099696;

            // aapt resource value: 0x7f06001e
            public static int checkout = 2131099678;

            // aapt resource value: 0x7f06004a
            public static int checkoutStations = 2131099722;

            // aapt resource value: 0x7f06008b
            public static int close = 2131099787;

            // aapt resource value: 0x7f060025
            public static int confirm = 2131099685;

            // aapt resource value: 0x7f060094
            public static int couponIsScanned = 2131099796;

            // aapt resource value: 0x7f0600af
            public static int creditGuardMid = 2131099823;

            // aapt resource value: 0x7f0600ad
            public static int creditGuardPassword = 2131099821;
            
            // aapt resource value: 0x7f0600ae
            public static int creditGuardTerminalNumber = 2131099822;
            
            // aapt resource value: 0x7f0600ab
            public static int creditGuardUrl = 2131099819;

            // aapt resource value: 0x7f0600ac
            public static int creditGuardUser = 2131099820;

            // aapt resource value: 0x7f06003d
            public static int currency = 2131099709;

            // aapt resource value: 0x7f06003e
            public static int currencyPerUnit = 2131099710;
            
            // aapt resource value: 0x7f06003f
            public static int currencyPerWeightUnit = 2131099711;
            
            // aapt resource value: 0x7f060076
            public static int customerScanError = 2131099766;
            
            // aapt resource value: 0x7f0600b4
            public static int cvvHint = 2131099828;
            
            // aapt resource value: 0x7f06000b
            public static int decimalFormat = 2131099659;

            // aapt resource value: 0x7f060007
            public static int decimalGravity = 2131099655;
            
            // aapt resource value: 0x7f060008
            public static int decimalSeparator = 2131099656;
            
            // aapt resource value: 0x7f060003
            public static int default_decimal_separator = 2131099651;

            // aapt resource value: 0x7f060004
            public static int default_format = 2131099652;
            
            // aapt resource value: 0x7f06002c
            public static int delete = 2131099692;

            // aapt resource value: 0x7f06005a
            public static int deleteCart = 2131099738;

            // aapt resource value: 0x7f06002a
            public static int deleteCartAlert = 2131099690;

            // aapt resource value: 0x7f06001b
            public static int deleteOrder = 2131099675;

            // aapt resource value: 0x7f060059
            public static int deleteRow = 2131099737;

            // aapt resource value: 0x7f06007d
            public static int deposit = 2131099773;

            // aapt resource value: 0x7f060045
            public static int discountAmount = 2131099717;
            
            // aapt resource value: 0x7f0600c4
            public static int downloadInvoice = 2131099844;
            
            // aapt resource value: 0x7f0600b1
            public static int emailHint = 2131099825;

            // aapt resource value: 0x7f06008f
            public static int enterMemberCard = 2131099791;
            
            // aapt resource value: 0x7f06004f
            public static int enterPassword = 2131099727;
            
            // aapt resource value: 0x7f0600e1
            public static int errorOfflineListBarcodeText = 2131099873;
            
            // aapt resource value: 0x7f0600e2
            public static int errorOfflineListErrorText = 2131099874;
            
            // aapt resource value: 0x7f0600e0
            public static int errorOfflineListTitleText = 2131099872;

            // aapt resource value: 0x7f060075
            public static int eula = 2131099765;
            
            // aapt resource value: 0x7f060038
            public static int ewps = 2131099704;
            
            // aapt resource value: 0x7f06003b
            public static int ewpsAndGuessText1 = 2131099707;
            
            // aapt resource value: 0x7f06003c
            public static int ewpsAndGuessText2 = 2131099708;
            
            // aapt resource value: 0x7f060039
            public static int ewpsText1 = 2131099705;
            
            // aapt resource value: 0x7f06003a
            public static int ewpsText2 = 2131099706;
            
            // aapt resource value: 0x7f060043
            public static int exit = 2131099715;
            
            // aapt resource value: 0x7f0600b5
            public static int expiryHint = 2131099829;
            
            // aapt resource value: 0x7f060078
            public static int finish = 2131099768;
            
            // aapt resource value: 0x7f0600b9
            public static int finishBtn = 2131099833;
            
            // aapt resource value: 0x7f060037
            public static int goAttendant = 2131099703;
            
            // aapt resource value: 0x7f06002d
            public static int gotoexpress = 2131099693;
            
            // aapt resource value: 0x7f060032
            public static int gotopos = 2131099698;
            
            // aapt resource value: 0x7f06000e
            public static int hello = 2131099662;
            
            // aapt resource value: 0x7f0600be
            public static int historicalTransactionAmount = 2131099838;
            
            // aapt resource value: 0x7f0600bd
            public static int historicalTransactionDate = 2131099837;
            
            // aapt resource value: 0x7f0600bc
            public static int historicalTransactionId = 2131099836;
            
            // aapt resource value: 0x7f060019
            public static int history = 2131099673;
            
            // aapt resource value: 0x7f06001d
            public static int id = 2131099677;
            
            // aapt resource value: 0x7f06000a
            public static int includeDecimalSeparator = 2131099658;
            
            // aapt resource value: 0x7f060009
            public static int includeGroupingSeparator = 2131099657;
            
            // aapt resource value: 0x7f0600d0
            public static int internalError = 2131099856;
            
            // aapt resource value: 0x7f060086
            public static int intervention_reffer_attendant = 2131099782;

            // aapt resource value: 0x7f06004b
            public static int interventions = 2131099723;
            
            // aapt resource value: 0x7f0600d2
            public static int invalidCardNumber = 2131099858;

            // aapt resource value: 0x7f0600d5
            public static int invalidCvv = 2131099861;
            
            // aapt resource value: 0x7f0600d6
            public static int invalidExpDate = 2131099862;
            
            // aapt resource value: 0x7f0600c0
            public static int invoice = 2131099840;
            
            // aapt resource value: 0x7f0600bb
            public static int invoiceNotFound = 2131099835;
            
            // aapt resource value: 0x7f0600c1
            public static int isMobilePayment = 2131099841;
            
            // aapt resource value: 0x7f06009f
            public static int itemIsBlockedForSale = 2131099807;
            
            // aapt resource value: 0x7f060092
            public static int itemLimitRestriction = 2131099794;

            // aapt resource value: 0x7f0600df
            public static int itemNotFound = 2131099871;
            
            // aapt resource value: 0x7f0600de
            public static int itemOverScan = 2131099870;

            // aapt resource value: 0x7f060065
            public static int itemsAmount = 2131099749;
            
            // aapt resource value: 0x7f060062
            public static int language = 2131099746;

            // aapt resource value: 0x7f06000c
            public static int languages = 2131099660;

            // aapt resource value: 0x7f0600c6
            public static int lastCard = 2131099846;
            
            // aapt resource value: 0x7f060000
            public static int library_name = 2131099648;
            
            // aapt resource value: 0x7f0600a5
            public static int mPaymentCurrency = 2131099813;

            // aapt resource value: 0x7f0600a4
            public static int mPaymentLanguage = 2131099812;
            
            // aapt resource value: 0x7f0600d3
            public static int mandatoryCardField = 2131099859;
            
            // aapt resource value: 0x7f0600d4
            public static int mandatoryCvvField = 2131099860;
            
            // aapt resource value: 0x7f06008e
            public static int manualCode = 2131099790;

            // aapt resource value: 0x7f060047
            public static int menu = 2131099719;
            
            // aapt resource value: 0x7f060058
            public static int message = 2131099736;
            
            // aapt resource value: 0x7f06001f
            public static int minutesSaved = 2131099679;
            
            // aapt resource value: 0x7f060052
            public static int missingItem = 2131099730;
            
            // aapt resource value: 0x7f0600b6
            public static int mobilePayment = 2131099830;
            
            // aapt resource value: 0x7f0600b0
            public static int nameHint = 2131099824;

            // aapt resource value: 0x7f060028
            public static int networkError = 2131099688;
            
            // aapt resource value: 0x7f060063
            public static int newOrder = 2131099747;
            
            // aapt resource value: 0x7f060057
            public static int no = 2131099735;
            
            // aapt resource value: 0x7f0600ba
            public static int noHistoricalOrdes = 2131099834;
            
            // aapt resource value: 0x7f060050
            public static int noItems = 2131099728;
            
            // aapt resource value: 0x7f060053
            public static int noPriceItem = 2131099731;
            
            // aapt resource value: 0x7f0600a8
            public static int noText = 2131099816;
            
            // aapt resource value: 0x7f0600b3
            public static int numberHint = 2131099827;
            
            // aapt resource value: 0x7f0600e3
            public static int offlineInternalError = 2131099875;
            
            // aapt resource value: 0x7f0600e4
            public static int offlineMode = 2131099876;
            
            // aapt resource value: 0x7f06008c
            public static int okBtn = 2131099788;
            
            // aapt resource value: 0x7f060014
            public static int orderId = 2131099668;
            
            // aapt resource value: 0x7f06001c
            public static int orderNumber = 2131099676;
            
            // aapt resource value: 0x7f060074
            public static int orderPushed = 2131099764;
            
            // aapt resource value: 0x7f060036
            public static int payinapp = 2131099702;
            
            // aapt resource value: 0x7f060079
            public static int payment = 2131099769;
            
            // aapt resource value: 0x7f0600c3
            public static int paymentBrand = 2131099843;
            
            // aapt resource value: 0x7f0600c2
            public static int paymentTotal = 2131099842;
            
            // aapt resource value: 0x7f060040
            public static int perUnit = 2131099712;
            
            // aapt resource value: 0x7f060041
            public static int perWeightUnit = 2131099713;
            
            // aapt resource value: 0x7f060097
            public static int permission_camera_rationale = 2131099799;
            
            // aapt resource value: 0x7f060096
            public static int permission_request = 2131099798;
            
            // aapt resource value: 0x7f0600b7
            public static int personalDetails = 2131099831;
            
            // aapt resource value: 0x7f060064
            public static int pressAgain = 2131099748;
            
            // aapt resource value: 0x7f060013
            public static int productionServer = 2131099667;
            
            // aapt resource value: 0x7f060011
            public static int profile = 2131099665;
            
            // aapt resource value: 0x7f06007a
            public static int promo = 2131099770;
            
            // aapt resource value: 0x7f06007b
            public static int promotion = 2131099771;
            
            // aapt resource value: 0x7f060054
            public static int pushed = 2131099732;
            
            // aapt resource value: 0x7f06009c
            public static int rateAddComment = 2131099804;
            
            // aapt resource value: 0x7f06009b
            public static int rateBtn = 2131099803;
            
            // aapt resource value: 0x7f06009e
            public static int rateNeverAskAgain = 2131099806;

            // aapt resource value: 0x7f06009d
            public static int rateNotNow = 2131099805;
            
            // aapt resource value: 0x7f06009a
            public static int rateTitle = 2131099802;
            
            // aapt resource value: 0x7f06004d
            public static int reboot = 2131099725;
            
            // aapt resource value: 0x7f06005b
            public static int rescanBox = 2131099739;

            // aapt resource value: 0x7f060085
            public static int reset = 2131099781;
            
            // aapt resource value: 0x7f06004c
            public static int resetScale = 2131099724;
            
            // aapt resource value: 0x7f06000d
            public static int resizeAllTotal = 2131099661;
            
            // aapt resource value: 0x7f06007c
            public static int reward = 2131099772;
            
            // aapt resource value: 0x7f060044
            public static int rewardsInBasket = 2131099716;
            
            // aapt resource value: 0x7f0600a6
            public static int saveCardDetails = 2131099814;

            // aapt resource value: 0x7f06007e
            public static int saved = 2131099774;
            
            // aapt resource value: 0x7f06002f
            public static int scanBoxCode = 2131099695;

            // aapt resource value: 0x7f060018
            public static int scanCart = 2131099672;
            
            // aapt resource value: 0x7f06002e
            public static int scanCartCode = 2131099694;
            
            // aapt resource value: 0x7f060080
            public static int scanItemCode = 2131099776;
            
            // aapt resource value: 0x7f060077
            public static int scanMemberCard = 2131099767;

            // aapt resource value: 0x7f0600dd
            public static int scannedAllItems = 2131099869;

            // aapt resource value: 0x7f060083
            public static int searchStore = 2131099779;
            
            // aapt resource value: 0x7f060082
            public static int searchTransaction = 2131099778;
            
            // aapt resource value: 0x7f060095
            public static int securityTag = 2131099797;

            // aapt resource value: 0x7f060090
            public static int securityTagRestriction = 2131099792;
            
            // aapt resource value: 0x7f0600d1
            public static int selectCardBrand = 2131099857;

            // aapt resource value: 0x7f06000f
            public static int serverIp = 2131099663;

            // aapt resource value: 0x7f060017
            public static int settings = 2131099671;
            
            // aapt resource value: 0x7f0600db
            public static int share = 2131099867;
            
            // aapt resource value: 0x7f060046
            public static int store = 2131099718;

            // aapt resource value: 0x7f060010
            public static int storeUrl = 2131099664;

            // aapt resource value: 0x7f0600a0
            public static int submitBtn = 2131099808;

            // aapt resource value: 0x7f060016
            public static int mivalin = 2131099670;
            
            // aapt resource value: 0x7f060005
            public static int symbol = 2131099653;
            
            // aapt resource value: 0x7f060006
            public static int symbolGravity = 2131099654;
            
            // aapt resource value: 0x7f060031
            public static int systemverify = 2131099697;
            
            // aapt resource value: 0x7f060093
            public static int taxIncludedText = 2131099795;
            
            // aapt resource value: 0x7f060012
            public static int testServer = 2131099666;
            
            // aapt resource value: 0x7f06002b
            public static int title = 2131099691;
            
            // aapt resource value: 0x7f060020
            public static int total = 2131099680;
            
            // aapt resource value: 0x7f060015
            public static int totalItems = 2131099669;
            
            // aapt resource value: 0x7f060021
            public static int totalSum = 2131099681;
            
            // aapt resource value: 0x7f0600a9
            public static int transactionFailed = 2131099817;
            
            // aapt resource value: 0x7f0600a3
            public static int transactionId = 2131099811;

            // aapt resource value: 0x7f06007f
            public static int transactionNumber = 2131099775;

            // aapt resource value: 0x7f0600a2
            public static int transactionSuccess = 2131099810;

            // aapt resource value: 0x7f060084
            public static int transaction_validation = 2131099780;

            // aapt resource value: 0x7f060049
            public static int transactions = 2131099721;

            // aapt resource value: 0x7f060027
            public static int tryAgain = 2131099687;

            // aapt resource value: 0x7f060060
            public static int upgradeNow = 2131099744;
            
            // aapt resource value: 0x7f0600c5
            public static int useDifferentCardBtn = 2131099845;
            
            // aapt resource value: 0x7f060066
            public static int validationStatus = 2131099750;

            // aapt resource value: 0x7f060067
            public static int verification = 2131099751;

            // aapt resource value: 0x7f0600d9
            public static int verifone3DSecureUrl = 2131099865;
            
            // aapt resource value: 0x7f0600dc
            public static int verifoneConnectionError = 2131099868;
            
            // aapt resource value: 0x7f0600d8
            public static int verifoneHybridUrl = 2131099864;
            
            // aapt resource value: 0x7f0600da
            public static int verifoneRedirectUrl = 2131099866;
            
            // aapt resource value: 0x7f060002
            public static int version = 2131099650;
            
            // aapt resource value: 0x7f0600bf
            public static int viewHistoricalTransactionText = 2131099839;
            
            // aapt resource value: 0x7f060048
            public static int waves = 2131099720;
            
            // aapt resource value: 0x7f06004e
            public static int weight = 2131099726;
            
            // aapt resource value: 0x7f060042
            public static int weightUnit = 2131099714;
            
            // aapt resource value: 0x7f060051
            public static int wrongPassword = 2131099729;
            
            // aapt resource value: 0x7f0600e5
            public static int wrongStore = 2131099877;
            
            // aapt resource value: 0x7f060061
            public static int wrongVersion = 2131099745;
            
            // aapt resource value: 0x7f060056
            public static int yes = 2131099734;

            // aapt resource value: 0x7f0600a7
            public static int yesText = 2131099815;

            // aapt resource value: 0x7f0600d7
            public static int zeroQuantityError = 2131099863;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public class Style {
            
            // aapt resource value: 0x7f070000
            public static int MoneyTextViewDefaultStyle = 2131165184;

            // aapt resource value: 0x7f070001
            public static int MoneyTextViewStyleA=2131165185;
            
            // aapt resource value: 0x7f070002
            public static int MoneyTextViewStyleB=2131165186;
            
            // aapt resource value: 0x7f070003
            public static int MoneyTextViewStyleC=2131165187;
            
            // aapt resource value: 0x7f070004
            public static int MoneyTextViewStyleD=2131165188;
            
            // aapt resource value: 0x7f070005
            public static int MoneyTextViewStyleE=2131165189;
            
            // aapt resource value: 0x7f070006
            public static int MoneyTextViewStyleF=2131165190;
            
            // aapt resource value: 0x7f070007
            public static int MoneyTextViewStyleG=2131165191;
            
            // aapt resource value: 0x7f070008
            public static int MoneyTextViewStyleH=2131165192;
            
            // aapt resource value: 0x7f070009
            public static int MoneyTextViewStyleI=2131165193;
            
            // aapt resource value: 0x7f07000a
            public static int MoneyTextViewStyleJ=2131165194;
            
            // aapt resource value: 0x7f07000b
            public static int MoneyTextViewStyleK=2131165195;
            
            // aapt resource value: 0x7f07000c
            public static int MoneyTextViewStyleL=2131165196;
            
            // aapt resource value: 0x7f07000d
            public static int MoneyTextViewStyleM=2131165197;
            
            // aapt resource value: 0x7f07000e
            public static int MoneyTextViewStyleN=2131165198;
            
            // aapt resource value: 0x7f07000f
            public static int StatusBarThemed=2131165199;
            
            // aapt resource value: 0x7f070011
            public static int applicationTheme=2131165201;

            // aapt resource value: 0x7f070010
            public static int mySpinnerStyle=2131165200;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public class Styleable {
            
            // aapt resource value: { 0x7f010000,0x7f010001,0x7f010002,0x7f010003,0x7f010004,0x7f010005,0x7f010006,0x7f010007,0x7f010008,0x7f010009,0x7f01000a,0x7f01000b,0x7f01000c,0x7f01000d,0x7f01000e,0x7f01000f,0x7f010010,0x7f010011 }
            public static int[] MoneyTextView = new int[] {
                    2130771968,
                    2130771969,
                    2130771970,
                    2130771971,
                    2130771972,
                    2130771973,
                    2130771974,
                    2130771975,
                    2130771976,
                    2130771977,
                    2130771978,
                    2130771979,
                    2130771980,
                    2130771981,
                    2130771982,
                    2130771983,
                    2130771984,
                    2130771985};
            
            // aapt resource value: 2
            public static int MoneyTextView_amount = 2;
            
            // aapt resource value: 12
            public static int MoneyTextView_baseTextColor = 12;
            
            // aapt resource value: 6
            public static int MoneyTextView_baseTextSize = 6;
            
            // aapt resource value: 8
            public static int MoneyTextView_decimalDigitsTextSize = 8;
            
            // aapt resource value: 10
            public static int MoneyTextView_decimalGravity = 10;
            
            // aapt resource value: 4
            public static int MoneyTextView_decimalMargin = 4;
            
            // aapt resource value: 5
            public static int MoneyTextView_decimalSeparator = 5;
            
            // aapt resource value: 14
            public static int MoneyTextView_decimalTextColor = 14;
            
            // aapt resource value: 16
            public static int MoneyTextView_decimalUnderline = 16;
            
            // aapt resource value: 17
            public static int MoneyTextView_fontPath = 17;
            
            // aapt resource value: 0
            public static int MoneyTextView_format = 0;
            
            // aapt resource value: 11
            public static int MoneyTextView_gravity = 11;
            
            // aapt resource value: 15
            public static int MoneyTextView_includeDecimalSeparator = 15;
            
            // aapt resource value: 1
            public static int MoneyTextView_symbol = 1;
            
            // aapt resource value: 9
            public static int MoneyTextView_symbolGravity = 9;
            
            // aapt resource value: 3
            public static int MoneyTextView_symbolMargin = 3;
            
            // aapt resource value: 13
            public static int MoneyTextView_symbolTextColor = 13;
            
            // aapt resource value: 7
            public static int MoneyTextView_symbolTextSize = 7;
            
            // aapt resource value: { 0x7f010023 }
            public static int[] MvxBinding = new int[] {
                    2130772003};
            
            // aapt resource value: 0
            public static int MvxBinding_MvxBind = 0;
            
            // aapt resource value: { 0x7f010027 }
            public static int[] MvxHttpImageView = new int[] {
                    2130772007};
            
            // aapt resource value: 0
            public static int MvxHttpImageView_MvxHttpSource = 0;
            
            // aapt resource value: { 0x7f010024,0x7f010025,0x7f010026 }
            public static int[] MvxListView = new int[] {
                    2130772004,
                    2130772005,
                    2130772006};
            
            // aapt resource value: 2
            public static int MvxListView_GroupItemTemplate = 2;
            
            // aapt resource value: 1
            public static int MvxListView_MvxDropDownItemTemplate = 1;
            
            // aapt resource value: 0
            public static int MvxListView_MvxItemTemplate = 0;
            
            // aapt resource value: { 0x7f010012,0x7f010013,0x7f010014,0x7f010015,0x7f010016,0x7f010017,0x7f010018,0x7f010019,0x7f01001a,0x7f01001b,0x7f01001c,0x7f01001d }
            public static int[] ProgressWheel = new int[] {
                    2130771986,
                    2130771987,
                    2130771988,
                    2130771989,
                    2130771990,
                    2130771991,
                    2130771992,
                    2130771993,
                    2130771994,
                    2130771995,
                    2130771996,
                    2130771997};
            
            // aapt resource value: 3
            public static int ProgressWheel_ahBarColor = 3;
            
            // aapt resource value: 11
            public static int ProgressWheel_ahBarLength = 11;
            
            // aapt resource value: 10
            public static int ProgressWheel_ahBarWidth = 10;
            
            // aapt resource value: 8
            public static int ProgressWheel_ahCircleColor = 8;
            
            // aapt resource value: 7
            public static int ProgressWheel_ahDelayMillis = 7;
            
            // aapt resource value: 9
            public static int ProgressWheel_ahRadius = 9;
            
            // aapt resource value: 4
            public static int ProgressWheel_ahRimColor = 4;
            
            // aapt resource value: 5
            public static int ProgressWheel_ahRimWidth = 5;
            
            // aapt resource value: 6
            public static int ProgressWheel_ahSpinSpeed = 6;
            
            // aapt resource value: 0
            public static int ProgressWheel_ahText = 0;
            
            // aapt resource value: 1
            public static int ProgressWheel_ahTextColor = 1;
            
            // aapt resource value: 2
            public static int ProgressWheel_ahTextSize = 2;
            
            static Styleable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
