#if !DISABLE_PLAYFABCLIENT_API
using PlayFab.SharedModels;
using PlayFab.Public;

namespace PlayFab.PlayStreamModels
{
    /// <summary>
    /// Severity level of an alert.
    /// </summary>
    public enum AlertLevel
    {
        Warn,
        Alert,
        Critical
    }

    /// <summary>
    /// Defines the options when alert is switched between states (Trigger, Re-Trigger and Recover)
    /// </summary>
    public enum AlertStates
    {
        Triggered,
        Recovered,
        ReTriggered
    }

    /// <summary>
    /// User Authentication Provider
    /// </summary>
    public enum AuthenticationProvider
    {
        PlayFab,
        SAML
    }

    /// <summary>
    /// ISO 3166-1 Alpha-2 Continent Code - http://unstats.un.org/unsd/methods/m49/m49.htm
    /// </summary>
    public enum ContinentCode
    {
        AF, //Africa
        AN, //Antarctica
        AS, //Asia
        EU, //Europe
        NA, //North America
        OC, //Oceania
        SA, //South America
    }

    /// <summary>
    /// ISO 3166-1 Alpha-2 Country Code - http://unstats.un.org/unsd/methods/m49/m49.htm
    /// </summary>
    public enum CountryCode
    {
        AF, //Afghanistan
        AX, //Aland Islands
        AL, //Albania
        DZ, //Algeria
        AS, //American Samoa
        AD, //Andorra
        AO, //Angola
        AI, //Anguilla
        AQ, //Antarctica
        AG, //Antigua and Barbuda
        AR, //Argentina
        AM, //Armenia
        AW, //Aruba
        AU, //Australia
        AT, //Austria
        AZ, //Azerbaijan
        BS, //Bahamas
        BH, //Bahrain
        BD, //Bangladesh
        BB, //Barbados
        BY, //Belarus
        BE, //Belgium
        BZ, //Belize
        BJ, //Benin
        BM, //Bermuda
        BT, //Bhutan
        BO, //Bolivia, Plurinational State of
        BQ, //Bonaire, Sint Eustatius and Saba
        BA, //Bosnia and Herzegovina
        BW, //Botswana
        BV, //Bouvet Island
        BR, //Brazil
        IO, //British Indian Ocean Territory
        BN, //Brunei Darussalam
        BG, //Bulgaria
        BF, //Burkina Faso
        BI, //Burundi
        KH, //Cambodia
        CM, //Cameroon
        CA, //Canada
        CV, //Cape Verde
        KY, //Cayman Islands
        CF, //Central African Republic
        TD, //Chad
        CL, //Chile
        CN, //China
        CX, //Christmas Island
        CC, //Cocos (Keeling) Islands
        CO, //Colombia
        KM, //Comoros
        CG, //Congo
        CD, //Congo, the Democratic Republic of the
        CK, //Cook Islands
        CR, //Costa Rica
        CI, //Cote d'Ivoire
        HR, //Croatia
        CU, //Cuba
        CW, //Curacao
        CY, //Cyprus
        CZ, //Czech Republic
        DK, //Denmark
        DJ, //Djibouti
        DM, //Dominica
        DO, //Dominican Republic
        EC, //Ecuador
        EG, //Egypt
        SV, //El Salvador
        GQ, //Equatorial Guinea
        ER, //Eritrea
        EE, //Estonia
        ET, //Ethiopia
        FK, //Falkland Islands (Malvinas)
        FO, //Faroe Islands
        FJ, //Fiji
        FI, //Finland
        FR, //France
        GF, //French Guiana
        PF, //French Polynesia
        TF, //French Southern Territories
        GA, //Gabon
        GM, //Gambia
        GE, //Georgia
        DE, //Germany
        GH, //Ghana
        GI, //Gibraltar
        GR, //Greece
        GL, //Greenland
        GD, //Grenada
        GP, //Guadeloupe
        GU, //Guam
        GT, //Guatemala
        GG, //Guernsey
        GN, //Guinea
        GW, //Guinea-Bissau
        GY, //Guyana
        HT, //Haiti
        HM, //Heard Island and McDonald Islands
        VA, //Holy See (Vatican City State)
        HN, //Honduras
        HK, //Hong Kong
        HU, //Hungary
        IS, //Iceland
        IN, //India
        ID, //Indonesia
        IR, //Iran, Islamic Republic of
        IQ, //Iraq
        IE, //Ireland
        IM, //Isle of Man
        IL, //Israel
        IT, //Italy
        JM, //Jamaica
        JP, //Japan
        JE, //Jersey
        JO, //Jordan
        KZ, //Kazakhstan
        KE, //Kenya
        KI, //Kiribati
        KP, //Korea, Democratic People's Republic of
        KR, //Korea, Republic of
        KW, //Kuwait
        KG, //Kyrgyzstan
        LA, //Lao People's Democratic Republic
        LV, //Latvia
        LB, //Lebanon
        LS, //Lesotho
        LR, //Liberia
        LY, //Libya
        LI, //Liechtenstein
        LT, //Lithuania
        LU, //Luxembourg
        MO, //Macao
        MK, //Macedonia, The Former Yugoslav Republic of
        MG, //Madagascar
        MW, //Malawi
        MY, //Malaysia
        MV, //Maldives
        ML, //Mali
        MT, //Malta
        MH, //Marshall Islands
        MQ, //Martinique
        MR, //Mauritania
        MU, //Mauritius
        YT, //Mayotte
        MX, //Mexico
        FM, //Micronesia, Federated States of
        MD, //Moldova, Republic of
        MC, //Monaco
        MN, //Mongolia
        ME, //Montenegro
        MS, //Montserrat
        MA, //Morocco
        MZ, //Mozambique
        MM, //Myanmar
        NA, //Namibia
        NR, //Nauru
        NP, //Nepal
        NL, //Netherlands
        NC, //New Caledonia
        NZ, //New Zealand
        NI, //Nicaragua
        NE, //Niger
        NG, //Nigeria
        NU, //Niue
        NF, //Norfolk Island
        MP, //Northern Mariana Islands
        NO, //Norway
        OM, //Oman
        PK, //Pakistan
        PW, //Palau
        PS, //Palestinian Territory, Occupied
        PA, //Panama
        PG, //Papua New Guinea
        PY, //Paraguay
        PE, //Peru
        PH, //Philippines
        PN, //Pitcairn
        PL, //Poland
        PT, //Portugal
        PR, //Puerto Rico
        QA, //Qatar
        RE, //Reunion
        RO, //Romania
        RU, //Russian Federation
        RW, //Rwanda
        BL, //Saint Barthélemy
        SH, //Saint Helena, Ascension and Tristan da Cunha
        KN, //Saint Kitts and Nevis
        LC, //Saint Lucia
        MF, //Saint Martin (French part)
        PM, //Saint Pierre and Miquelon
        VC, //Saint Vincent and the Grenadines
        WS, //Samoa
        SM, //San Marino
        ST, //Sao Tome and Principe
        SA, //Saudi Arabia
        SN, //Senegal
        RS, //Serbia
        SC, //Seychelles
        SL, //Sierra Leone
        SG, //Singapore
        SX, //Sint Maarten (Dutch part)
        SK, //Slovakia
        SI, //Slovenia
        SB, //Solomon Islands
        SO, //Somalia
        ZA, //South Africa
        GS, //South Georgia and the South Sandwich Islands
        SS, //South Sudan
        ES, //Spain
        LK, //Sri Lanka
        SD, //Sudan
        SR, //Suriname
        SJ, //Svalbard and Jan Mayen
        SZ, //Swaziland
        SE, //Sweden
        CH, //Switzerland
        SY, //Syrian Arab Republic
        TW, //Taiwan, Province of China
        TJ, //Tajikistan
        TZ, //Tanzania, United Republic of
        TH, //Thailand
        TL, //Timor-Leste
        TG, //Togo
        TK, //Tokelau
        TO, //Tonga
        TT, //Trinidad and Tobago
        TN, //Tunisia
        TR, //Turkey
        TM, //Turkmenistan
        TC, //Turks and Caicos Islands
        TV, //Tuvalu
        UG, //Uganda
        UA, //Ukraine
        AE, //United Arab Emirates
        GB, //United Kingdom
        US, //United States
        UM, //United States Minor Outlying Islands
        UY, //Uruguay
        UZ, //Uzbekistan
        VU, //Vanuatu
        VE, //Venezuela, Bolivarian Republic of
        VN, //Viet Nam
        VG, //Virgin Islands, British
        VI, //Virgin Islands, U.S.
        WF, //Wallis and Futuna
        EH, //Western Sahara
        YE, //Yemen
        ZM, //Zambia
        ZW, //Zimbabwe
    }

    /// <summary>
    /// ISO 4217 Currency Code (2011) - http://www.iso.org/iso/support/faqs/faqs_widely_used_standards/widely_used_standards_other/currency_codes/currency_codes_list-1.htm (Updated March 19, 2014)
    /// </summary>
    public enum Currency
    {
        AED, //United Arab Emirates
        AFN, //Afghanistan
        ALL, //Albania
        AMD, //Armenia
        ANG, //Netherlands Antilles
        AOA, //Angola
        ARS, //Argentina
        AUD, //Australia
        AWG, //Aruba
        AZN, //Azerbaijan
        BAM, //Bosnia and Herzegovina
        BBD, //Barbados
        BDT, //Bangladesh
        BGN, //Bulgaria
        BHD, //Bahrain
        BIF, //Burundi
        BMD, //Bermuda
        BND, //Brunei Darussalam
        BOB, //Bolivia
        BRL, //Brazil
        BSD, //Bahamas
        BTN, //Bhutan
        BWP, //Botswana
        BYR, //Belarus
        BZD, //Belize
        CAD, //Canada
        CDF, //Congo/Kinshasa
        CHF, //Switzerland
        CLP, //Chile
        CNY, //China
        COP, //Colombia
        CRC, //Costa Rica
        CUC, //Cuba
        CUP, //Cuba
        CVE, //Cape Verde
        CZK, //Czech Republic
        DJF, //Djibouti
        DKK, //Denmark
        DOP, //Dominican Republic
        DZD, //Algeria
        EGP, //Egypt
        ERN, //Eritrea
        ETB, //Ethiopia
        EUR, //Euro Member Countries
        FJD, //Fiji
        FKP, //Falkland Islands (Malvinas)
        GBP, //United Kingdom
        GEL, //Georgia
        GGP, //Guernsey
        GHS, //Ghana
        GIP, //Gibraltar
        GMD, //Gambia
        GNF, //Guinea
        GTQ, //Guatemala
        GYD, //Guyana
        HKD, //Hong Kong
        HNL, //Honduras
        HRK, //Croatia
        HTG, //Haiti
        HUF, //Hungary
        IDR, //Indonesia
        ILS, //Israel
        IMP, //Isle of Man
        INR, //India
        IQD, //Iraq
        IRR, //Iran
        ISK, //Iceland
        JEP, //Jersey
        JMD, //Jamaica
        JOD, //Jordan
        JPY, //Japan
        KES, //Kenya
        KGS, //Kyrgyzstan
        KHR, //Cambodia
        KMF, //Comoros
        KPW, //Korea (North)
        KRW, //Korea (South)
        KWD, //Kuwait
        KYD, //Cayman Islands
        KZT, //Kazakhstan
        LAK, //Laos
        LBP, //Lebanon
        LKR, //Sri Lanka
        LRD, //Liberia
        LSL, //Lesotho
        LYD, //Libya
        MAD, //Morocco
        MDL, //Moldova
        MGA, //Madagascar
        MKD, //Macedonia
        MMK, //Myanmar (Burma)
        MNT, //Mongolia
        MOP, //Macau
        MRO, //Mauritania
        MUR, //Mauritius
        MVR, //Maldives (Maldive Islands)
        MWK, //Malawi
        MXN, //Mexico
        MYR, //Malaysia
        MZN, //Mozambique
        NAD, //Namibia
        NGN, //Nigeria
        NIO, //Nicaragua
        NOK, //Norway
        NPR, //Nepal
        NZD, //New Zealand
        OMR, //Oman
        PAB, //Panama
        PEN, //Peru
        PGK, //Papua New Guinea
        PHP, //Philippines
        PKR, //Pakistan
        PLN, //Poland
        PYG, //Paraguay
        QAR, //Qatar
        RON, //Romania
        RSD, //Serbia
        RUB, //Russia
        RWF, //Rwanda
        SAR, //Saudi Arabia
        SBD, //Solomon Islands
        SCR, //Seychelles
        SDG, //Sudan
        SEK, //Sweden
        SGD, //Singapore
        SHP, //Saint Helena
        SLL, //Sierra Leone
        SOS, //Somalia
        SPL, //Seborga
        SRD, //Suriname
        STD, //São Tomé and Príncipe
        SVC, //El Salvador
        SYP, //Syria
        SZL, //Swaziland
        THB, //Thailand
        TJS, //Tajikistan
        TMT, //Turkmenistan
        TND, //Tunisia
        TOP, //Tonga
        TRY, //Turkey
        TTD, //Trinidad and Tobago
        TVD, //Tuvalu
        TWD, //Taiwan
        TZS, //Tanzania
        UAH, //Ukraine
        UGX, //Uganda
        USD, //United States of America
        UYU, //Uruguay
        UZS, //Uzbekistan
        VEF, //Venezuela
        VND, //Viet Nam
        VUV, //Vanuatu
        WST, //Samoa
        XAF, //Communauté Financière Africaine (BEAC)
        XCD, //East Caribbean Dollar
        XDR, //International Monetary Fund (IMF) Special Drawing Rights
        XOF, //Communauté Financière Africaine (BCEAO)
        XPF, //Comptoirs Français du Pacifique (CFP)
        YER, //Yemen
        ZAR, //South Africa
        ZMW, //Zambia
        ZWD, //Zimbabwe
    }

    /// <summary>
    /// Defines the template that should be used in the email. Currently, the options are Account Recovery,
    /// Verification, or Custom.
    /// </summary>
    public enum EmailTemplateType
    {
        AccountRecovery,
        EmailVerification,
        Custom
    }

    /// <summary>
    /// Defines the status of the email associated with the PlayFab Title account.
    /// </summary>
    public enum EmailVerificationStatus
    {
        Unverified,
        Pending,
        Confirmed
    }

    /// <summary>
    /// Human-readable version of the reason for the server to stop.
    /// </summary>
    public enum GameServerHostStopReason
    {
        /// <summary>
        /// Process stopped reporting activity to agent, forced termination probable
        /// </summary>
        Other,
        /// <summary>
        /// Capacity in region is too high relative to demand, server terminated due to inactivity
        /// </summary>
        ExcessCapacity,
        /// <summary>
        /// Server has exceeded the max life limit for a server instance
        /// </summary>
        LimitExceeded,
        /// <summary>
        /// The regions set for the build have been updated to where it is no longer active in this region
        /// </summary>
        BuildNotActiveInRegion,
        /// <summary>
        /// Processes in the host were unreachable and presumed unresponsive
        /// </summary>
        Unresponsive
    }

    /// <summary>
    /// Experimental - An enum indicating what happens to the player's values when a leaderboard's version is changed via a prize cycle
    /// </summary>
    public enum LeaderboardVersionChangeBehavior
    {
        ResetValues
    }

    /// <summary>
    /// The PlayFab identity provider which the players logged in with. Note this contains a superset of third party identity providers; the PlayStream event system contains only those third parties which are behaviorally similar.
    /// </summary>
    public enum LoginIdentityProvider
    {
        Unknown,
        PlayFab,
        Custom,
        GameCenter,
        GooglePlay,
        Steam,
        XBoxLive,
        PSN,
        Kongregate,
        Facebook,
        IOSDevice,
        AndroidDevice,
        Twitch,
        WindowsHello
    }

    /// <summary>
    /// Unit of measurement for dashboard metrics.
    /// </summary>
    public enum MetricUnit
    {
        Value,
        Count,
        Percent,
        Milliseconds,
        Seconds,
        Hours,
        Days,
        Bits,
        Bytes,
        Kilobytes,
        Megabytes,
        Gigabytes,
        Terabytes,
        Bytes_Per_Second,
        MonthlyActiveUsers,
        EnableDisable
    }

    /// <summary>
    /// Indicates whether this news item is Unpublished, Published, or Archived, which will determine if it will be returned to the client.
    /// </summary>
    public enum NewsStatus
    {
        None,
        Unpublished,
        Published,
        Archived
    }

    /// <summary>
    /// Operation Types enum defines the possible actions that a profile can have over the course of its lifetime.
    /// </summary>
    public enum OperationTypes
    {
        Created,
        Updated,
        Deleted,
        None
    }

    /// <summary>
    /// Indicates whether the player or an admin initiated the password reset.
    /// </summary>
    public enum PasswordResetInitiationSource
    {
        Self,
        Admin
    }

    /// <summary>
    /// The payment method used in the transaction.
    /// </summary>
    public enum PaymentType
    {
        Purchase,
        ReceiptValidation
    }

    public enum PhotonServicesEnum
    {
        Realtime,
        Turnbased,
        Chat
    }

    /// <summary>
    /// The name of a player profile property.
    /// </summary>
    public enum PlayerProfileProperty
    {
        TotalValueToDateInUSD,
        PlayerValuesToDate
    }

    /// <summary>
    /// Defines which platform push notifications should be sent to.
    /// </summary>
    public enum PushNotificationPlatform
    {
        ApplePushNotificationService,
        GoogleCloudMessaging
    }

    /// <summary>
    /// PlayFab game server region index.
    /// </summary>
    public enum Region
    {
        USCentral,
        USEast,
        EUWest,
        Singapore,
        Japan,
        Brazil,
        Australia
    }

    /// <summary>
    /// The source of the event: Client, GameServer, BackEnd, Admin, Partner.
    /// </summary>
    public enum SourceType
    {
        Admin,
        BackEnd,
        GameClient,
        GameServer,
        Partner
    }

    /// <summary>
    /// The method used to aggregate multiple statistics, for display in game clients.
    /// </summary>
    public enum StatisticAggregationMethod
    {
        Last,
        Min,
        Max,
        Sum
    }

    /// <summary>
    /// Interval option by which to determine how the statistic is reset.
    /// </summary>
    public enum StatisticResetIntervalOption
    {
        Never,
        Hour,
        Day,
        Week,
        Month,
    }

    /// <summary>
    /// Defines the status of the event
    /// </summary>
    public enum TaskInstanceStatus
    {
        Succeeded,
        Starting,
        InProgress,
        Failed,
        Aborted,
        Pending
    }

    /// <summary>
    /// The current status of the transaction.
    /// </summary>
    public enum TransactionStatus
    {
        CreateCart,
        Init,
        Approved,
        Succeeded,
        FailedByProvider,
        DisputePending,
        RefundPending,
        Refunded,
        RefundFailed,
        ChargedBack,
        FailedByUber,
        FailedByPlayFab,
        Revoked,
        TradePending,
        Traded,
        Upgraded,
        StackPending,
        Stacked,
        Other,
        Failed
    }
}
#endif
