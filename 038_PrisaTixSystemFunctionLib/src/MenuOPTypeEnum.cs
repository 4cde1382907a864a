namespace PrisaTix.SystemFunctionLib
{
    /// <summary>
    /// 菜单操作类型
    /// Every command of the scanning window: keys (WebScanFrm, MENUOP_*), menu and quick toolbar,
    /// toolbar buttons (ToolBarUserCtrl), tree items, save window (SaveMainfrmCtrl) and the
    /// viewers. The families name the same command differently; a name of one family carries the
    /// value of the command it means in the family whose handler switches on it, so a key, a
    /// button and a tree item reach the same case. Names that one switch lists side by side keep
    /// their own values. No value is stored or passed as a number.
    /// </summary>
    public enum MenuOPTypeEnum
    {
        #region 图像浏览控件 (ImageViewerBaseCtrl / ImageViewerCtrl)
        /// <summary>
        /// 无操作：取消等待中的页面操作
        /// </summary>
        Null = 0,
        None = Null,

        ZoomIn = 1,
        ZoomOut = 2,
        /// <summary>
        /// 适合窗口
        /// </summary>
        FitWindow = 3,
        /// <summary>
        /// 适合宽度
        /// </summary>
        FitWidth = 4,
        /// <summary>
        /// 复位：整页适合视图
        /// </summary>
        Reset = 5,

        /// <summary>
        /// 放大镜
        /// </summary>
        MakeHand = 6,
        /// <summary>
        /// 手形（平移）
        /// </summary>
        MakeShouXing = 7,
        /// <summary>
        /// 扩展箭头（框选区域）
        /// </summary>
        MakeArrow = 8,
        /// <summary>
        /// 区域缩放
        /// </summary>
        AreaOCR = 9,
        MakeRotateRight = 10,
        MakeFlip = 11,
        MakeRotateLeft = 12,
        /// <summary>
        /// 区域删除
        /// </summary>
        MakeZoneMove = 13,
        /// <summary>
        /// 区域清空（去边）
        /// </summary>
        MakeZoneEmpty = 14,
        /// <summary>
        /// 裁剪
        /// </summary>
        MakeMove = 15,
        /// <summary>
        /// 按角度旋转
        /// </summary>
        IrregularEmptyPage = 16,
        /// <summary>
        /// 修复图像（二值化）
        /// </summary>
        MakeClear = 17,
        /// <summary>
        /// 去除歪斜
        /// </summary>
        MakeNiepian = 18,
        /// <summary>
        /// 亮度对比度
        /// </summary>
        MakeBrightContrast = 19,
        /// <summary>
        /// 检索区（画OCR区域）
        /// </summary>
        SearchZone = 20,
        /// <summary>
        /// 分页
        /// </summary>
        Split = 21,
        /// <summary>
        /// 删页
        /// </summary>
        Delete = 22,
        /// <summary>
        /// 插页
        /// </summary>
        Insert = 23,
        /// <summary>
        /// 重扫
        /// </summary>
        Rescan = 24,
        /// <summary>
        /// 页内归属（拖动移页）
        /// </summary>
        Attache = 25,
        /// <summary>
        /// 制作：执行已选择的区域操作
        /// </summary>
        Make = 26,
        Reduce = 27,
        Jiami = 28,
        Jiemai = 29,
        RotateAllToLeft90 = 30,
        RotateAllToRight90 = 31,
        RotateAllToUp180 = 32,

        // Waiting-state markers of the 1/2/4/8-page viewers.
        ViewerPagePreMove = Attache,
        MP = Attache,
        MovePageBackAndAdd = Attache,
        拆分 = Attache,
        FM = Null,
        WafePageSelect = Null,
        单页面选中 = Null,

        // ImageViewerCtrl's buttons hand these on to the viewer.
        mnOPZoomIn = ZoomIn,
        mnOPZoomOut = ZoomOut,
        mnOPFitWidth = FitWidth,
        mnOPFitHeight = FitWindow,
        mnOPFitScreen = Reset,
        mnOPRadMagnifier = MakeHand,
        mnOPRadPan = MakeShouXing,
        mnOPRadBlock = MakeArrow,
        mnOPRadZoomSelection = AreaOCR,
        mnOPRotate90 = MakeRotateRight,
        mnOPRotate180 = MakeFlip,
        mnOPRotate270 = MakeRotateLeft,
        mnOPViewOnePage = 33,
        mnOPViewTwoPage = 34,
        mnOPViewFourPage = 35,
        mnOPViewEightPage = 36,
        #endregion

        #region 扫描主界面 (MainfrmCtrl)
        StartScan = 37,
        StopScan = 38,
        EditScanProfile = 39,
        AppendScan = 40,
        InsertScan = Insert,
        ReScan = Rescan,
        SelectSource = 41,
        ImportScan = 42,
        NewDocument = 43,
        DeleteDocument = 44,
        EditDocumnetIndex = 45,
        ClearDocument = 46,
        SplitDocument = Split,
        MergeDocument = 47,
        SaveDocument = 48,
        BatchSaveDocument = 49,
        LookupHistoryDocument = 50,
        FirstDocument = 51,
        PreviousDocument = 52,
        NextDocument = 53,
        LastDocument = 54,
        StepSkip = 55,
        FirstPage = 56,
        PreviousPage = 57,
        NextPage = 58,
        LastPage = 59,
        CurrentPage = 60,
        RotationAnticlockWise90 = MakeRotateLeft,
        RotationClockWise90 = MakeRotateRight,
        RotationFlip = MakeFlip,
        DeletePage = 61,
        PageDelete = 62,
        ComCodeChange = 63,
        PageInsert = Attache,
        PageClip = 64,
        PageCopy = 65,
        /// <summary>
        /// 确认等待中的页面操作
        /// </summary>
        Pop = Make,
        IndexZoomON = SearchZone,
        IndexZoomOFF = 66,
        SaveSettingConfig = 67,
        SaveImageSettingConfig = 68,
        SaveOcrSettingConfig = 69,
        SaveViewSettingConfig = 70,
        ScanInitSettingAMS = 71,
        SetDefaultValue = 72,
        ScannerSetup = 73,
        ScanInitSetting = 74,
        AdvancedScan = 75,
        NormalScan = 76,
        UpdateLicense = 77,
        SystemAdmin = 78,
        MultiLanguage = 79,
        ShowAboutBox = 80,
        UserManual = 81,
        StartSaveProgressUI = 82,
        EndSaveProgressUI = 83,
        ChangeOrgCode = 84,
        Close = 85,
        BackgroundRemove = MakeMove,
        ImageEnhancement = MakeZoneEmpty,
        RemoveImageBorder = MakeZoneMove,
        Negative = 86,
        Adjust = MakeBrightContrast,
        BlackWhite = MakeClear,
        BatchRotationClockWise90 = RotateAllToRight90,
        BatchImageRemoveImageBorder = 87,
        ResetView = Reset,
        PageGeometryCorrection = 88,

        // The viewer's page buttons and page-mode list raise these to the host.
        mnOPMovePageToFirst = FirstPage,
        mnOPMovePageToPrevious = PreviousPage,
        mnOPMovePageToNext = NextPage,
        mnOPMovePageToLast = LastPage,
        mnOPPageSelected = CurrentPage,
        #endregion

        #region 快捷键 (WebScanFrm)
        MENUOP_STARTSCAN = StartScan,
        MENUOP_IMPORTSCAN = ImportScan,
        MENUOP_ADDDOCTYPE = NewDocument,
        MENUOP_INPUTINDEX = EditDocumnetIndex,
        MENUOP_EXIT = Close,
        MENUOP_REMOVEIMAGE = DeletePage,
        MENUOP_DELDOCTYPE = DeleteDocument,
        MENUOP_SAVE = SaveDocument,
        MENUOP_QUERYINFO = LookupHistoryDocument,
        MENUOP_ROTATECLOCKWISE = RotationClockWise90,
        MENUOP_ROTATECOUNTERCLOCKWISE = RotationAnticlockWise90,
        MENUOP_FIRSTPAGE = FirstPage,
        MENUOP_PREPAGE = PreviousPage,
        MENUOP_NEXTPAGE = NextPage,
        MENUOP_LASTPAGE = LastPage,
        MENUOP_INSERTIMAGE = InsertScan,
        MENUOP_RELOCATEIMAGE = PageInsert,
        MENUOP_INSERTFLAG = SplitDocument,
        MENUOP_ROTATEIMAGE = IrregularEmptyPage,
        MENUOP_ROTATEIMAGEB = RotationFlip,
        MENUOP_ROTATEIMAGEL = RotationAnticlockWise90,
        MENUOP_ROTATEIMAGER = RotationClockWise90,
        // No handler in the scanning window names these commands.
        MENUOP_PRINT = 89,
        MENUOP_PRINTSET = 90,
        MENUOP_UNDO = 91,
        MENUOP_RECOVER = 92,
        MENUOP_SELECTALL = 93,
        #endregion

        #region 工具栏 (ToolBarUserCtrl)
        TollBarScan = StartScan,
        TollBarStopScan = StopScan,
        ImportFile = ImportScan,
        TollBarUpload = SaveDocument,
        TollBarUploadAll = BatchSaveDocument,
        EditDocument = EditDocumnetIndex,
        TollBarNewDoc = NewDocument,
        TollBarClear = ClearDocument,
        TollBarMoveImage = PageInsert,
        ClockwiseRotation = RotationClockWise90,
        AnticlockwiseRotation = RotationAnticlockWise90,
        Mirror = RotationFlip,
        TollBarDrawOCR = IndexZoomON,
        DeleteImage = DeletePage,
        InsertImageScan = InsertScan,
        RescanImage = ReScan,
        ConfirmEdit = Pop,
        CancelEdit = Null,
        CropImage = BackgroundRemove,
        AutoCropImage = 94,
        RotateImage = IrregularEmptyPage,
        Brightness = Adjust,
        DeskewImage = MakeNiepian,
        ClearBlackImage = RemoveImageBorder,
        Navigator = LookupHistoryDocument,
        Convert1 = BlackWhite,
        ScanFrmShow = NormalScan,
        EasyScanFrmShow = AdvancedScan,
        // The colour and the processing mode are written to the config before these are raised;
        // the host rereads it.
        TollBarChangeColor = SaveSettingConfig,
        TollBarProcessOne = SaveImageSettingConfig,
        TollBarProcessSelected = SaveImageSettingConfig,
        TollBarProcessShow = SaveImageSettingConfig,
        TollBarProcessAll = SaveImageSettingConfig,
        #endregion

        #region 树形控件 (TreeShowUserCtrl)
        EDITDOCUMENT = StepSkip,
        EDITPAGE = CurrentPage,
        SORTDOCUMNET = EditDocumnetIndex,
        INSERTDOC = NewDocument,
        COPY = PageCopy,
        CROP = PageClip,
        Syslogo = ComCodeChange,
        VIRTUALFILE = 95,
        #endregion

        #region 保存界面 (SaveMainfrmCtrl, SaveToolBarUserCtrl)
        New = NewDocument,
        Empty = Null,
        Modify = 96,
        BatchAudit = 97,
        Audit = 98,
        Edit = EditDocumnetIndex,
        Clear = ClearDocument,
        Merge = MergeDocument,
        Save = SaveDocument,
        BatchSave = BatchSaveDocument,
        BatchSaveAndDelete = 99,
        First = FirstDocument,
        Back = PreviousDocument,
        Forward = NextDocument,
        Last = LastDocument,
        Appoint = StepSkip,
        PriorPage = PreviousPage,
        AppointPage = CurrentPage,
        MovePage = PageInsert,
        RotateRight = RotationClockWise90,
        Flip = RotationFlip,
        RotateLeft = RotationAnticlockWise90,
        ConfirmDeletePage = Pop,
        DeleteCurrentPage = PageDelete,
        OCR = IndexZoomON,
        PageMove = IndexZoomOFF,
        ExitSystem = Close,
        AboutSys = ShowAboutBox,
        ChangeLan = MultiLanguage,
        ScanInit = ScanInitSetting,
        ScanAdvanceInit = 100,
        ModifyPwd = SetDefaultValue,
        UploadProcess = StartSaveProgressUI,
        UploadProcessEnd = EndSaveProgressUI,
        Scan = StartScan,
        AUDIT_ALL_DOC = BatchAudit,
        AUDITCHECK = Modify,
        OUTPUT_FILE = BatchSave,
        OUTPUT_IMAGE = BatchSaveAndDelete,
        #endregion
    }
}
