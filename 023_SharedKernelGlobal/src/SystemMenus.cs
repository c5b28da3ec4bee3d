/*
 * Maps menu names to fixed integer codes ranging from 2 to 1147, grouped by #region blocks that
 * only aid reading and affect no value. Every member has an explicit number, so reordering members
 * or moving them between regions is harmless, while editing a number changes what the member casts
 * to and what parses back. No two members share a value, so converting a code to a name is
 * unambiguous. The codes are sparse, so an arbitrary integer cast to SystemMenus may be undefined;
 * Enum.IsDefined tells the two cases apart.
 */
namespace SharedKernel.Global {
    public enum SystemMenus {
        
        ChangePassword = 2,
        MyProfile = 3,
        /// <summary>
        /// Declaration order is not numeric order: 109 sits between 3 and 5, and ToString of a code
        /// with no member, such as 4, returns just "4".
        /// </summary>
        UserSettings = 109,
        SecurityGroup = 5,
        SecurityUsers = 6,
        PagesPrivileges = 8, 
        SectionsPrivileges=25,
        AppModule=46,
         WorkSettings = 18,
        EmailTemplate = 20,
        EmailTemplateLevel=39,
        CompanyRegulations=155,
        EmployeeCandidacy=120,
        QualityStandards=211,
        Events = 112,
        VotingSettings= 117,
        VotingForCandidates = 121,
        UserTypes=176,
        ConditionsAndQualificationscategories=217,
        Reports=233,
        News=338,
        CategoryTask=403,
        Task=404,
        Orientation=538,
        EmployeeOrientation=539,
        PasswordPolicy=543,
        General=115,
        WorkSettingsForClient = 587,
        ReportSettingFilter = 599,
        BackgroundEvent = 605,
        SkillType=624,
        EmployeeSkill=625,
        MobileNotificationTemplate=1007,
        LabelsName=1041,
        ReportsGroup=1044,

        #region Attendance

        /// <summary>
        /// Many request members pair with a Signature member one number higher, such as 64 and 65
        /// here; the pattern is a naming convention only and does not hold for every pair.
        /// </summary>
        OvertimeRequest = 64,
        OvertimeRequestSignature = 65,
        AirTicketRequest = 66,
        AirTicketRequestSignature=67,
        VehicleTypes = 142,
        VehicleRequest = 146,
        VehicleRequestSignature = 147,
        VacationsTracks = 98,
        UsersTrackNotification = 135,
        Tracks = 31,
        #endregion

        #region Personal
        /// <summary>
        /// ToString returns the member name exactly as written, so renaming any member changes the
        /// text produced from it, while stored integers keep working.
        /// </summary>
        ResignationRequest = 80,
        ResignationRequestSignature = 81,
        RequestTypes = 30,
        PromotionRequest = 89,
        PromotionRequestSignature = 90,
        PermissionRequest = 36,
        PermissionRequestSignature = 37,
        /// <summary>
        /// Here the pair skips a number: PenaltyRequest is 124 and its Signature member is 126.
        /// </summary>
        PenaltyRequest = 124,
        PenaltyRequestSignature = 126,
        OvertimeTypes = 99,
        OvertimeEventTypes = 127,
        OvertimeSymphonyRequest = 140,
        OvertimeSymphonyRequestSignature = 141,
        NewHireRequest = 71,
        NewHireRequestSignature = 72,
        NewEmployeesRequest=138,
        NewEmployeesRequestSignature=139,
        MaintenanceTypes = 111,
        MaintenanceRequest = 113,
        MaintenanceRequestSignature = 114,
        LoanRequest = 84,
        LoanRequestSignature = 85,
        FingerPrintRequest=69,
        FingerPrintRequestSignature=70,
        EmployeesTracks = 32,
        UserRequestTrack=563,      
        DisclaimerRequestSignature = 148,
        Directions = 143,
        VacationRequest = 91,
        VacationRequestSignature = 92,
        CasualRequest = 82,
        CasualRequestSignature = 83,
        BonusRequest = 144,
        BonusRequestSignature = 145,      
        LoanTypes = 154,   
        ChangeRequestsSignatures=160, 
        ChangeDayoffRequest = 173,
        ChangeDayoffRequestSignature = 174,
        GeneralRequestTypes = 196,
        GeneralRequest = 197,
        GeneralRequestSignature = 198,
        CompensationAllowanceTypes =219,
        CompensationRequestForADayOfRest = 220,
        CompensationRequestForADayOfRestSignatures =221,
        /// <summary>
        /// OverTimeRequestFinalSignature capitalises Time differently from OvertimeRequest, and
        /// Enum.Parse is case-sensitive by default, so name lookups must match each spelling
        /// exactly.
        /// </summary>
        OverTimeRequestFinalSignature =222,
        CompensationRequestFinalSignature=223,
        TransferRequest=335,
        TransferRequestSignature=336,
        NewJobRequest=237,
        NewJobRequestSignature=238,
        MonthlyEffectsRequest=239,
        MonthlyEffectsRequestSignature=240,
        BonusType=241,

        MissionPlace=254,

        PurchasesRequest =226,
        PurchasesRequestSignature=227,
        ConslidatedPurchasesRequest = 572,

        RequisitionFormRequest=330,
        RequisitionFormRequestSignature = 331,

        StoreRequest=381,
        StoreRequestSignature=382,
        ResidenceTypes =389,
        TypeResidencyFees = 390,
        FinancialPaymentType = 391,

         CostCenter = 395,
        FinancialPaymentRequest=396,
        FinancialPaymentRequestSignature = 397,
        FinancialPaymentHrRequest = 399,
        FinancialPaymentHrRequestSignature = 400,
        /// <summary>
        /// The values 488 and 491 here also appear in EmailTemplateTypesCode under unrelated names,
        /// so casting an int between the two enums changes its meaning.
        /// </summary>
        MonthlyEffectType = 488,
        ScholarshipType = 491,
        ChangeEmployeeDataRequest=492,
        ChangeEmployeeDataRequestSignature=493,
        ReimbursementRequest=526,
        ReimbursementRequestSignature=527,
        TaskForceRequest=555,
        TaskForceRequestSignature=556,

        #endregion

        #region Admin Communication

        AdminCommDashboard = 132,
        #endregion

        #region Academic Workflow

        AcademicRequest = 445,
        LetterAuthority=568,
        /// <summary>
        /// This name is lower-case, so Enum.Parse(typeof(SystemMenus), "LetterTypes") fails unless
        /// ignoreCase is true.
        /// </summary>
        letterTypes =569,
        /// <summary>
        /// Codes within one region can span widely; this block runs from 445 up to 1083.
        /// </summary>
        ProjectContracts=1083,
        #endregion

        #region Appraisal

        AppraisalCategory = 162,
        AppraisalCategoryDepartment = 166,
        AppraisalElement = 167,
        DepartmentAppraisalElement = 170,
        DepartmentRelationship = 171,
        EvaluationType = 189,
        EvaluationPeriod = 190,
        EmployeeEvaluationItem = 191,
        EmployeeEvaluationStatus = 192,
        AppraisalElementGroup = 235,
        EvaluationComment = 243,
        EmployeeEvaluationComment = 244,
        /// <summary>
        /// Appraisal members are not sorted, and 341 precedes 245 here, which has no effect on the
        /// values.
        /// </summary>
        AttendancePointSetup=341,
        CalculateAttendanceEvaluation =245,
        Curvelevel=470,
        CurveType=471,
        EvaluationCurve=547,
        CalcAnnualWorkIncentive = 566,
        CalcAnnualWorkIncreases = 567,
        UpdateEvaluationData =612,
        EvaluationTypeElementCategory=647,
        EvaluationEmployeeElement=650,

        PromotionStatus=706,

        #endregion

        #region Archive(ac..etc)
        /// <summary>
        /// Archive codes fall mostly below 50 and are listed out of order; TransactionTypes at 11
        /// is the lowest in this block.
        /// </summary>
        ACEmployeesTracks = 43,
        ActionTypes = 136,
        ACTracks = 42,
        Authorities = 13,
        AuthoritiesDelegation = 158,
        Decisions = 22,
        DecisionTypes = 23,
        EmployeesTransactions = 44,
        IncomingTransactions = 16,
        OutgoingTransactions = 15,        
        PriorityDegrees = 12,
        TransactionFlow = 19,
        TransactionStatuses = 40,
        TransactionTypes= 11,
        ACUsersPrivileges = 41,
        UserAuthorities = 38,
        AcUsersTemplatePrivilege=194,

        TransactionTemplate=195,
        TransactionCategory=409,

        #endregion

        #region Recruitment

        Recruitment = 47,
        JobCategory = 49,
        JobOfferParameterGroup = 405,
        Positions = 50,
        VisaStatus = 51,
        CompanyDomain = 55,
        CompanySize = 56,
        WorkSite = 57,
        QuestionTemplate = 58,
        RecruitmentJobs = 59,
        EvaluationStatus = 68,
        JobApplySteps = 74,
        CandidateInvitation = 75,
        InterviewResult = 76,
        JobOffer = 77,
        HireCandidates = 79,
        RecruitJobQuestion = 97,
        JobOfferParameter = 100,
        JobRole = 105,
        JobType = 106,
        RejectHiring=156,
        EvaluationParameter=157,
        CandidatesUndeclaredPosition=411,
        Endorsement=516,
        RecruitRequiredFile=657,
        ChangeRecruitJobStage=658,
        #endregion

        #region Basic HR

        Countries = 53,
        OrganizationStructure = 248,
        OrganizationStructureCategory = 249,
        OrganizationStructureChart = 252,
        OrganizationGroup = 251,
        OrganizationStructurePrivilege = 253,
        Religion = 521,
        Cities = 54,
        Conditions = 210,
        Guest = 1031,
        BusDirections = 1023,
        #endregion

        #region Housing
        EmployeesHousing = 119,
        ChangeEmployeesHousing = 122,
        #endregion

        /// <summary>
        /// Members after the regions belong to no block; regions only fold code in the editor and
        /// carry no meaning at runtime.
        /// </summary>
        UsersFilesArchive = 134,

        UsersArchiveStorageCapacity = 137,

        EmployeeDelegation = 33,
        InventoryWorkSettings=370,
        #region residence
        ResidenceRequest = 392,
        ResidenceRequestSignature = 393,
        #endregion
        ArcDelegation = 561,

        /// <summary>
        /// HireCandidateRequestSignature at 540 stands alone, and 539 is EmployeeOrientation rather
        /// than a matching request member.
        /// </summary>
        HireCandidateRequestSignature = 540,


        NotificationServiceWorkSettings=487,
        #region Finger Area
        FingerArea = 582,
        Machine = 600,
        FingerAreaProject = 1036,
        FingerAreaUnit = 1040,
        FingerAreaRegion=709,
        #endregion

        Journals =590,
        Taxestypes = 591,
        Currency=592,
        ExchangeRate=593,
        /// <summary>
        /// At 1147 this is the highest value, well inside the int range that backs the enum.
        /// </summary>
        GenerlLedgerReportsConsolidated =1147,
        BandSalaryConfiguration = 1037,
        ContractShowConfiguration =1038,
        ArcTage = 1002,
    }
}
