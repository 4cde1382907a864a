namespace PrisaTix.SystemFunctionLib
{
    /// <summary>
    /// 页面操作的事件规则
    /// Decides which commands wait for a page choice in the viewer, whether one click finishes
    /// the choice, and which later commands carry on a waiting operation. imageEnMode is the
    /// image processing mode of the config: 0 the shown page, 1 the selected pages (chosen one
    /// by one, then confirmed with Pop), 2 the displayed pages, 3 every page of the document.
    /// </summary>
    public static class EventManager
    {
        #region 操作分类
        /// <summary>
        /// 选择一页即完成的操作：插入、重扫、拆分
        /// </summary>
        private static bool IsSinglePageOperation(MenuOPTypeEnum menuType)
        {
            switch (menuType)
            {
                case MenuOPTypeEnum.Insert:
                case MenuOPTypeEnum.Rescan:
                case MenuOPTypeEnum.Split:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 删除页：选择模式下可选多页后确认
        /// </summary>
        private static bool IsDeleteOperation(MenuOPTypeEnum menuType)
        {
            switch (menuType)
            {
                case MenuOPTypeEnum.DeletePage:
                case MenuOPTypeEnum.Delete:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 图像处理：旋转、区域处理、图像增强
        /// </summary>
        private static bool IsImageOperation(MenuOPTypeEnum menuType)
        {
            switch (menuType)
            {
                case MenuOPTypeEnum.MakeRotateRight:
                case MenuOPTypeEnum.MakeRotateLeft:
                case MenuOPTypeEnum.MakeFlip:
                case MenuOPTypeEnum.MakeZoneMove:
                case MenuOPTypeEnum.MakeZoneEmpty:
                case MenuOPTypeEnum.MakeMove:
                case MenuOPTypeEnum.MakeClear:
                case MenuOPTypeEnum.MakeNiepian:
                case MenuOPTypeEnum.MakeBrightContrast:
                case MenuOPTypeEnum.IrregularEmptyPage:
                case MenuOPTypeEnum.Negative:
                case MenuOPTypeEnum.RotateAllToRight90:
                case MenuOPTypeEnum.BatchImageRemoveImageBorder:
                case MenuOPTypeEnum.PageGeometryCorrection:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 翻页命令
        /// </summary>
        private static bool IsPageNavigation(MenuOPTypeEnum menuType)
        {
            switch (menuType)
            {
                case MenuOPTypeEnum.FirstPage:
                case MenuOPTypeEnum.PreviousPage:
                case MenuOPTypeEnum.NextPage:
                case MenuOPTypeEnum.LastPage:
                case MenuOPTypeEnum.CurrentPage:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region 公共规则
        /// <summary>
        /// 操作是否需要等待页面选择
        /// Insert, rescan, split, delete and move always wait for a page; image operations wait
        /// only in imageEnMode 1, otherwise a click on a page processes it at once.
        /// </summary>
        public static bool NeedSelectPageEvent(MenuOPTypeEnum menuType, int imageEnMode)
        {
            if (IsSinglePageOperation(menuType) || IsDeleteOperation(menuType)
                || menuType == MenuOPTypeEnum.Attache)
            {
                return true;
            }
            return imageEnMode == 1 && IsImageOperation(menuType);
        }

        /// <summary>
        /// 是否单页选择：选择一页即结束并通知主界面
        /// False only for delete and image operations in imageEnMode 1, where pages are added one
        /// by one until Pop confirms them, and for the move, whose two pages come through the move
        /// events.
        /// </summary>
        public static bool CheckSinglePageEvent(MenuOPTypeEnum waitPageSelMenuType, int imageEnMode)
        {
            if (waitPageSelMenuType == MenuOPTypeEnum.Attache)
            {
                return false;
            }
            if (imageEnMode == 1
                && (IsDeleteOperation(waitPageSelMenuType) || IsImageOperation(waitPageSelMenuType)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 多页显示时，点击页面是否作为页面选择发送（否则直接处理该页图像）
        /// </summary>
        public static bool NeedSendPageEvent(MenuOPTypeEnum currentMenuOPType, int imageEnMode)
        {
            if (IsSinglePageOperation(currentMenuOPType) || IsDeleteOperation(currentMenuOPType))
            {
                return true;
            }
            return imageEnMode == 1 && IsImageOperation(currentMenuOPType);
        }

        /// <summary>
        /// 任何显示模式（包括单页）下，点击页面都作为页面选择发送的操作
        /// </summary>
        public static bool NeedSendPageEventEx(MenuOPTypeEnum currentMenuOPType)
        {
            return IsSinglePageOperation(currentMenuOPType)
                || currentMenuOPType == MenuOPTypeEnum.DeletePage;
        }

        /// <summary>
        /// 命令是否延续等待中的页面操作（延续时保留光标和选择颜色）
        /// The same command again, the confirmation (Pop), a scan or import after insert or rescan,
        /// and page turning to reach the page to choose carry it on. Nothing carries on Null.
        /// </summary>
        public static bool MappingEvent(MenuOPTypeEnum waitPageSelMenuType, MenuOPTypeEnum menuType, int imageEnMode)
        {
            if (waitPageSelMenuType == MenuOPTypeEnum.Null)
            {
                return false;
            }
            if (menuType == waitPageSelMenuType || menuType == MenuOPTypeEnum.Pop)
            {
                return true;
            }
            if ((waitPageSelMenuType == MenuOPTypeEnum.InsertScan || waitPageSelMenuType == MenuOPTypeEnum.ReScan)
                && (menuType == MenuOPTypeEnum.StartScan || menuType == MenuOPTypeEnum.ImportScan))
            {
                return true;
            }
            return IsPageNavigation(menuType) && NeedSelectPageEvent(waitPageSelMenuType, imageEnMode);
        }

        /// <summary>
        /// 命令是否只改变页面显示模式
        /// </summary>
        public static bool IsPageModeChanged(MenuOPTypeEnum menuType)
        {
            switch (menuType)
            {
                case MenuOPTypeEnum.mnOPViewOnePage:
                case MenuOPTypeEnum.mnOPViewTwoPage:
                case MenuOPTypeEnum.mnOPViewFourPage:
                case MenuOPTypeEnum.mnOPViewEightPage:
                case MenuOPTypeEnum.mnOPPageSelected:
                    return true;
                default:
                    return false;
            }
        }
        #endregion
    }
}
