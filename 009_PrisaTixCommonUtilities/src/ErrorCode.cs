using System;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for ErrorCode.
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// Every member has an explicit value, so moving lines around never changes a code.
		/// Changing a number does change what any caller sees after casting to int.
		/// </summary>
		EC_FileNotFind				= 1,	//System Error: File not find
		EC_SystemError				= 2,	//System Error
		EC_FileNotExist				= 3,	//System Error: File not exist
		EC_OpenError				= 4,	//System Error: open file failure
		EC_WritingError				= 5,	//System Error: Fail to write stream
		EC_OpenFileError			= 6,	//System Error: can't open File
		EC_DirNotExist				= 7,	//System Error: Direcotry not exist
		EC_OpenDirError				= 8,	//System Error: can't open Directory
		EC_CopyFileError			= 9,	//System Error: failed to copy file
		EC_NotConnected				= 10,	//System Error: DBSession not connected to database
		EC_AlreadyConnected			= 11,	//System Error: DBSession already connectd to database
		EC_LoadModuleErr			= 12,	//System Error: loading dll or data error
		EC_NotInitial				= 13,	//System Error: Not Initial
		EC_LoadPackage				= 14,	//System Error: Load Package Error
		EC_AddToPackage				= 15,	//System Error: Add To Package Error
		EC_GetFromPackage			= 16,	//System Error: Get From Package Error
		EC_RemoveFromPackage		= 17,	//System Error: Remove From Package Error
		EC_RemovePackage			= 18,	//System Error: Remove Package Error
		EC_UpdatePackage			= 19,	//System Error: Update Package Error
		/// <summary>
		/// Codes 1 to 37 cover system-level, external and file errors. Codes from 1000 upward are
		/// grouped by area, usually in blocks of 100.
		/// </summary>
		EC_CustomError				= 20,	//Custom Error
		/// <summary>
		/// This entry sits between 20 and 21 in the file, but its explicit value is what counts, so
		/// placing it here has no effect on numbering.
		/// </summary>
		EC_SystemExceptionError		= 25,	//System Exception Error
		EC_SSONotSupported			= 21,	//External Error: SSO is not supported
		EC_LDAPNotSupported			= 22,	//External Error: LDAP is not supported
		EC_LDAPServerNotFind		= 23,	//External Error: LDAP server not find
		EC_SearchInAttachmentNotSupported		= 24,	//External Error: Search In Attachment Not Supported
		EC_ExternalAuthFailAD		= 26,	//External Error: AD Authenticate failed
		EC_ExternalAuthFailLDAP		= 27,	//External Error: LDAP Authenticate failed
		EC_ExternalAuthFailPOP3		= 28,	//External Error: POP3 Authenticate failed
		EC_ACL_Conflict				= 29,	//ACL errors
		EC_ACL_ParentConflict		= 30,	//ACL parent errors
		EC_ExternalAuthFailWS		= 31,	//External Error: AD WS Authenticate failed
		EC_ExternalAuthFailNTLM		= 32,	//External Error: AD NTLM Authenticate failed
		EC_File_Encryption			= 33,	// File Encryption Error
		EC_File_Decryption			= 34,	//File Decryption Error
		EC_TrippleKey_Invalid		= 35,	//Tripple key is invalid
		EC_Package_Create			= 36,	// Create Package Exception
		EC_File_SizeNotCorrect		= 37,	//File Size Not Correct Exception
		
		//Exceptioanl Cases:Generic
        EC_AccessDenied					= 1000,	//Exceptional:Generic:Access denied
        EC_Invalid_Parameter			= 1001,		//Exceptional:Generic:Invalid Parameter
                
		//Exceptional:ACL:Directory		
				  //Exceptional:ACL:Directory(Entity)
        EC_Dir_ACL_Denied				= 1100,	// optional
        EC_Dir_Read_Denied				= 1101,
        EC_Dir_Browse_Denied			= 1102,
        EC_Dir_Create_Denied			= 1103,
        EC_Dir_Update_Denied			= 1104,
        EC_Dir_Remove_Denied			= 1105,
        EC_Dir_CreateDoc_Denied			= 1106,
        EC_Dir_PublishDoc_Denied		= 1107,
        EC_Dir_UpdateDoc_Denied			= 1108,
        EC_Dir_DeleteDoc_Denied			= 1109,

				  //Exceptional:ACL:Directory(Doc)
        EC_Doc_ACL_Denied				= 1120,	// optional
        EC_Doc_Read_Denied				= 1121,
        EC_Doc_Update_Denied			= 1122,
        EC_Doc_Remove_Denied			= 1123,
        EC_Doc_Create_Denied			= 1124,
        EC_Doc_CancelCheckOut_Denied	= 1125,
        EC_Doc_LinkCreate_Denied		= 1126,
        EC_Doc_LinkUpdate_Denied		= 1127,
        EC_Doc_LinkRemove_Denied		= 1128,
        EC_Doc_LinkBroken				= 1129,

				  //Exceptional:ACL:DocType(Entity)
        EC_DocClass_ACL_Denied			= 1130,	// optional
        EC_DocClass_Read_Denied			= 1131,
        EC_DocClass_Update_Denied		= 1132,
        EC_DocClass_Remove_Denied		= 1133,
        EC_DocClass_Create_Denied		= 1134,
        EC_DocClass_CreateDoc_Denied	= 1135,
        EC_DocClass_UpdateDoc_Denied	= 1136,
        EC_DocClass_DeleteDoc_Denied	= 1137,

				  //Exceptional:ACL:Group(Entity)
        EC_Group_ACL_Denied				= 1140,	// optional
        EC_Group_Read_Denied			= 1141,
        EC_Group_Update_Denied			= 1142,
        EC_Group_Remove_Denied			= 1143,
        EC_Group_Create_Denied			= 1144,
        EC_Group_AddUser_Denied			= 1145,
        EC_Group_RemoveUser_Denied		= 1146,

  				  //Exceptional:ACL:User(Entity)
        EC_User_ACL_Denied				= 1150,	// optional
        EC_User_Read_Denied				= 1151,
        EC_User_Update_Denied			= 1152,
        EC_User_Remove_Denied			= 1153,
        EC_User_Create_Denied			= 1154,
		EC_User_ExceedMaxQuota			= 1155,

  				  //Exceptional:ACL:Session(Entity)
        EC_Session_ACL_Denied			= 1160,	// optional
        EC_Session_Read_Denied			= 1161,
        EC_Session_Remove_Denied		= 1163,
        EC_Session_NotLogined			= 1164,
        EC_Session_AlreadyLogined		= 1165,
        EC_Session_ModuleNotExist		= 1166,
        EC_Session_ModuleNotLoadable	= 1167,
        EC_Session_ModuleNotHandle		= 1168,
        EC_Session_IDNotMatch			= 1169,

		/// <summary>
		/// Despite the preceding heading, this block starts at 1170. It also holds 1174, a session
		/// code.
		/// </summary>
		EC_SearchEngine_ACL_Denied		= 1170,	// optional
        EC_SearchEngine_Read_Denied		= 1171,
        EC_SearchEngine_Rebuild_Denied	= 1173,
        /// <summary>
        /// This is a session code, but its value falls in the 1170 search-engine block, not the
        /// 1160 session block.
        /// </summary>
        EC_Session_HighLevelExist		= 1174,

				  //Exceptional:ACL:View(Entity)
        EC_View_ACL_Denied				= 1180,	// optional
        EC_View_Read_Denied				= 1181,
        EC_View_Update_Denied			= 1182,
        EC_View_Remove_Denied			= 1183,
        EC_View_Create_Denied			= 1184,
		
			     //Exceptional:ACL:List(Entity)
		EC_List_ACL_Denied				= 1190,
		EC_List_Read_Denied				= 1191,
		EC_List_Create_Denied			= 1192,
		EC_List_Update_Denied			= 1193,
		EC_List_Remove_Denied			= 1194,

				//Exceptional:ACL:Log(Entity)
		EC_Log_ACL_Denied				= 1200,
		EC_Log_Read_Denied				= 1201,

		//Exceptional:NO RIGHT:Directory
				//Exceptional:NO RIGHT:Directory(Entity)
		EC_Dir_ACL_NoRight				= 1300,	// optional
		EC_Dir_Read_NoRight				= 1301,
		EC_Dir_Browse_NoRight			= 1302,
		EC_Dir_Create_NoRight			= 1303,
		EC_Dir_Update_NoRight			= 1304,
		EC_Dir_Remove_NoRight			= 1305,
		EC_Dir_CreateDoc_NoRight		= 1306,
		EC_Dir_PublishDoc_NoRight		= 1307,
		EC_Dir_UpdateDoc_NoRight		= 1308,
		EC_Dir_DeleteDoc_NoRight		= 1309,
		EC_Dir_Clone_NoRight			= 1310,
		EC_Dir_Move_NoRight				= 1311,
		EC_Dir_BrowseDoc_NoRight		= 1312,
		/// <summary>
		/// EC_Doc_Copy_NoRight shares this value (1313). The same pairing holds for 1314 with
		/// EC_Doc_Move_NoRight and for 1315 with EC_Doc_VersionRollback_NoRight.
		/// </summary>
		EC_Dir_CopyDoc_NoRight			= 1313,
		EC_Dir_MoveDoc_NoRight			= 1314,
		EC_Dir_DocVerRollback_NoRight	= 1315,

				//Exceptional:NO RIGHT:Directory(Doc)
		EC_Doc_ACL_NoRight				= 1320,	// optional
		EC_Doc_Read_NoRight				= 1321,
		EC_Doc_Update_NoRight			= 1322,
		EC_Doc_Remove_NoRight			= 1323,
		EC_Doc_Create_NoRight			= 1324,
		EC_Doc_CancelCheckOut_NoRight	= 1325,
		EC_Doc_ViewOtherCheckOut_NoRight = 1326,
		
				//Exceptional:NO RIGHT:DocClass
		EC_DocClass_ACL_NoRight			= 1330,	// optional
		EC_DocClass_Read_NoRight		= 1331,
		EC_DocClass_Update_NoRight		= 1332,
		EC_DocClass_Remove_NoRight		= 1333,
		EC_DocClass_Create_NoRight		= 1334,
		EC_DocClass_CreateDoc_NoRight	= 1335,
		EC_DocClass_UpdateDoc_NoRight	= 1336,
		EC_DocClass_DeleteDoc_NoRight	= 1337,

		//Exceptional:DATABASE:DB Connection
        EC_DBConn_OpenErr				= 2001,
        EC_DBConn_CloseErr				= 2002,
        EC_DBConn_Unknown				= 2003,
        EC_DBConn_ConnNotExist			= 2004,
        EC_DBConn_ConnAlreadyExist		= 2005,
        EC_DBConn_TransactionNotExist	= 2006,
        EC_DBConn_TransactionAlreadyExist = 2007,
        EC_DBConn_UniqIDNotExist		= 2008,
        EC_DBConn_UniqIDAlreadyExist	= 2009,
		
		//Exceptional:DOC_FIELD:DocClassField
		EC_DocClassField_ACL_Denied		= 2100,
		EC_DocClassField_Read_Denied	= 2101,
		EC_DocClassField_Update_Denied	= 2102,
		EC_DocClassField_Remove_Denied	= 2103,
		EC_DocClassField_Create_Denied	= 2104,
		EC_DocClassField_NotExist		= 2105,

		//Exceptional:ACL:Option(Entity)
		EC_Option_ACL_Denied			= 2150,	// optional
		EC_Option_Read_Denied			= 2151,
		EC_Option_Update_Denied			= 2152,
		EC_Option_Remove_Denied			= 2153,
		EC_Option_Create_Denied			= 2154,
        
		//Exceptional:ENTITY:User
        EC_User_NotExist				= 3001,
        EC_User_LoginNameAlreadyExist	= 3002,
        EC_User_UserNameAlreadyExist	= 3003,
		EC_User_NotAuthorizedUser		= 3004,
		EC_User_SystemPreserved			= 3005,
		EC_User_WrongPassword			= 3006,
		EC_User_TotalNumberExceed		= 3007,
		EC_User_NamePasswordError		= 3008,
		EC_User_NameNotActive			= 3009,
		EC_User_Lock					= 3010,
		EC_User_PwdFirstUse				= 3011,
		EC_User_PwdReSet				= 3012,
		EC_User_PwdExpire				= 3013,
		EC_User_PwdWillExpire			= 3014,

		//Exceptional:ENTITY:User:Field
		EC_User_LoginNameInvalidLetter	= 3101,
		EC_User_LoginNameInvalidLength	= 3102,
        EC_User_UserNameInvalidLetter	= 3103,
		EC_User_UserNameInvalidLength	= 3104,
        EC_User_DepartmentInvalidLetter	= 3105,
		EC_User_DepartmentInvalidLength	= 3106,
        EC_User_StaffIDInvalidLetter	= 3107,
		EC_User_StaffIDInvalidLength	= 3108,
        EC_User_ContactInvalidLetter	= 3109,
		EC_User_ContactInvalidLength	= 3110,
        EC_User_EmailInvalidLetter		= 3111,
		EC_User_EmailInvalidLength		= 3112,
        EC_User_RemarkInvalidLetter		= 3113,
		EC_User_RemarkInvalidLength		= 3114,
        EC_User_ExpiryDateInvalidFormat	= 3115,
        EC_User_PasswordInvalidLetter	= 3116,
		EC_User_PasswordInvalidLength	= 3117,
		EC_User_PrivilegeNotSupport		= 3118,
		EC_User_ResetPassword_Denied	= 3119,
		EC_User_OldPassword_NotMatch	= 3120,
		EC_User_ChangePassword_SSO		= 3121,
		EC_User_SSOLoginNameInvalidLetter	= 3122,
		EC_User_SSOLoginNameInvalidLength	= 3123,

		//Exceptional:NO RIGHT:Directory(User)
		EC_User_ACL_NoRight				= 3201,	// optional
		EC_User_Browse_NoRight			= 3202,
		/// <summary>
		/// EC_Group_AddUser_NoRight also uses 3203. Parsing or formatting this number may yield
		/// either name.
		/// </summary>
		EC_User_Create_NoRight			= 3203,
		EC_User_Update_NoRight			= 3204,
		/// <summary>
		/// EC_Group_RemoveUser_NoRight also uses 3205.
		/// </summary>
		EC_User_Delete_NoRight			= 3205,
		EC_User_UpdateInfo_NoRight		= 3206,
		EC_User_SetPassword_NoRight		= 3207,
		EC_User_AddToGroup_NoRight		= 3208,
		EC_User_RemoveFromGroup_NoRight	= 3209,

		//Exceptional:ENTITY:Group
        EC_Group_NotExist				= 4001,
		EC_Group_NameAlreadyExist		= 4002,
		EC_Group_SystemPreserved		= 4003,

		//Exceptional:ENTITY:Group:Field
		EC_Group_NameInvalidLetter		= 4101,
		EC_Group_NameInvalidLength		= 4102,
		EC_Group_DescriptionInvalidLetter		= 4103,
		EC_Group_DescriptionInvalidLength		= 4104,
		EC_Group_PrivilegeNotSupport	= 4105,
		EC_Group_EmailInvalidLetter		= 4106,
		EC_Group_EmailInvalidLength		= 4107,

		//Exceptional:NO RIGHT:Directory(Group)
		EC_Group_ACL_NoRight			= 4201,	// optional
		EC_Group_Browse_NoRight			= 4202,
		EC_Group_Create_NoRight			= 4203,
		EC_Group_Update_NoRight			= 4204,
		EC_Group_Delete_NoRight			= 4205,
		EC_Group_UpdateInfo_NoRight		= 4206,
		/// <summary>
		/// This uses a value from the 32xx user block, not the 42xx group block, so it equals
		/// EC_User_Create_NoRight.
		/// </summary>
		EC_Group_AddUser_NoRight		= 3203,
		/// <summary>
		/// This equals EC_User_Delete_NoRight (3205), not a 42xx value.
		/// </summary>
		EC_Group_RemoveUser_NoRight		= 3205,
        
		//Exceptional:ENTITY:Option
		EC_Option_NotExist				= 5001,
		EC_Option_AlreadyExist			= 5002,
		EC_Option_Lock					= 5003,
                
		//Exceptional:Entity:Option:Field
		EC_Option_NameInvalidLetter			= 5101,
		EC_Option_NameInvalidLength			= 5102,
		EC_Option_DescriptionInvalidLetter	= 5103,
		EC_Option_DescriptionInvalidLength	= 5104,
		EC_Option_ValueInvalidLetter		= 5105,
		EC_Option_ValueInvalidLength		= 5106,
		EC_Option_ElementCountExceed		= 5107,
		EC_Option_ValueNotExist				= 5108,
		EC_Option_NotSupport				= 5109,
		EC_Option_ValueAlreadyExist			= 5110,
		EC_Option_HaveDocType				= 5111,
        
		//Exceptional:ENTITY:DocClass
        EC_DocClass_NotExist			= 6001,
        EC_DocClass_AlreadyExist		= 6002,
        EC_DocClass_UpdatePreserved		= 6003,
        EC_DocClass_DeletePreserved		= 6004,
        EC_DocClass_FieldNotExist		= 6005,
        EC_DocClass_FieldAlreadyExist	= 6006,
        EC_DocClass_NotSupportDataType	= 6007,
        EC_DocClass_FieldLengthExceed	= 6008,

		//Exceptional:ENTITY:DOC_CLASS:Field
		EC_DocClass_NameInvalidLetter	= 6101,
		EC_DocClass_NameInvalidLength	= 6102,
        EC_DocClass_DescriptionInvalidLetter	= 6103,
        EC_DocClass_DescriptionInvalidLength	= 6104,
        EC_DocClass_MissDocNameReferer	= 6105,
        EC_DocClass_FieldNameInvalidLetter		= 6106,
        EC_DocClass_FieldNameInvalidLength		= 6107,
        EC_DocClass_FieldDescriptionInvalidLetter	= 6108,
        EC_DocClass_FieldDescriptionInvalidLength	= 6109,
		EC_DocClass_ACLNotSupport		= 6110,
		EC_DocClass_NameAlreadyExist	= 6111,
		EC_DocClass_FieldTypeTextInvalidLength	= 6112,
		EC_DocClass_FieldTypeNumInvalidLength	= 6113,
		EC_DocClass_FailCreateTable		= 6114,
		EC_DocClass_FailCreateView		= 6115,
		EC_DocClass_FailDeleteTable		= 6116,
		EC_DocClass_FailDeleteView		= 6117,
		EC_DocClass_FailUpdateTable		= 6118,
		EC_DocClass_FailUpdateView		= 6119,
		EC_DocClass_HaveDir				= 6120,
		EC_DocClass_HaveAtt				= 6121,
        EC_DocClass_FailGetIncrValue	= 6122,
        EC_DocClass_FailUpdateCounter	= 6123,
        EC_DocClass_FailGetDefaultValue	= 6124,
        EC_DocClass_DeleteStopByRemainDoc=6125,
        EC_DocClass_DeleteStopByRemainACL=6126,
        EC_DocClass_FailDeleteSecretBlock=6127,
        
		//Exceptional:ENTITY:View
		EC_View_NotExist				= 7001,
		EC_View_AlreadyExist			= 7002,
        
		//Exceptional:ENTITY:View:Field
		EC_View_NameInvalidLetter		= 7003,
		/// <summary>
		/// View field codes are interleaved. Names 7003 to 7008 and 7009 to 7010 are not in file
		/// order, so take the number from the assignment, not from the position.
		/// </summary>
		EC_View_NameInvalidLength		= 7009,
		EC_View_DescriptionInvalidLetter	= 7004,
		EC_View_DescriptionInvalidLength	= 7010,
		EC_View_FieldTypeNotMatch		= 7005,
		EC_View_FieldSameDocClass		= 7006,
		EC_View_FieldInDocClassNotUnique	= 7007,
		EC_View_InvalidDocClassNo		= 7008,
        
		//Exceptional:ENTITY:Clipbroad:Field
		EC_Clipbroad_NotExistClip		= 8001,
		EC_Clipbroad_Disabled			= 8002,
		EC_Clipbroad_ClipNoExceed		= 8003,
		EC_ClipBroad_ClipAlreadyExist	= 8004,
		EC_ClipBroad_NameInvalidLetter	= 8101,
		EC_ClipBroad_NameInvalidLength	= 8102,
		//Exceptional:NO RIGHT:Clipboard
		EC_Clipboard_NoRight_AddDocLink			= 40017,
		EC_Clipboard_SameDocNameFound			= 40018,

		//Exceptional:ENTITY:Directory
		EC_Dir_NotExist					= 10001,
		EC_Dir_ParentNotExist			= 10002,
		EC_Dir_AlreadyExist				= 10003,
		EC_Dir_UpdatePreserved			= 10004,
		EC_Dir_DeletePreserved			= 10005,
		EC_Dir_MaxLevelExceed			= 10006,
		EC_Dir_MoveError				= 10007,
		EC_Dir_CloneError				= 10008,
		EC_Dir_Fail_Delete_Attribute	= 10009,
		EC_Dir_Move_Itself_ItsChild		= 10010,
		
				//Exceptional:ACL:Shortcut(Entity)
		EC_Dir_Shortcut_AlreadyExist	= 10201,

		//Exceptional:ENTITY:Directory:Field
		EC_Dir_NameInvalidLetter		= 10101,
		EC_Dir_NameInvalidLength		= 10102,
		EC_Dir_DescriptionInvalidLetter		= 10103,
		EC_Dir_DescriptionInvalidLength		= 10104,
		EC_Dir_CloneInSameDir			= 10105,
		EC_Dir_NameExist				= 10106,
		EC_Dir_Move_Fail				= 10107,
		EC_Dir_Move_PersonalToPublic	= 10108,

		//Exceptional:ENTITY:Doc
		EC_Doc_NotExist					= 11001,
        EC_Doc_FieldNameRefererEmptied	= 11002,
        EC_Doc_FieldInvalidLetter       = 11003,
        EC_Doc_FieldNullErr				= 11004,
        EC_Doc_FieldFormatErr           = 11005,
        EC_Doc_FieldInvalidLength       = 11006,
        EC_Doc_FieldReplicateErr        = 11007,
        EC_Doc_FieldInvalidDate         = 11008,
        EC_Doc_FieldInvalidTime         = 11009,
        EC_Doc_FieldInvalidDateTime     = 11010,
        EC_Doc_FieldInvalidOption       = 11011,
        EC_Doc_FieldInvalidRange        = 11012,
        EC_Doc_FieldLocked               = 11013,

        EC_Doc_CheckInOwnerNotMatch     = 11014,
        EC_Doc_NotReadyToPublish        = 11015,
        EC_Doc_VersionShouldAdvance     = 11016,
        EC_Doc_WrongVersionFormat       = 11017,
        EC_Doc_ValueExistInDestDir      = 11018,
		/// <summary>
		/// Document field codes continue at 11020 and 11022. 11019 and 11021 are not assigned to
		/// any name here.
		/// </summary>
		EC_Doc_FieldInvalidLink			= 11020,
	    EC_Doc_FieldInvalidValue		= 11022,
		EC_Doc_FieldTooManyValue		= 11023,
		EC_Doc_FieldMustContainValue	= 11024,



		/// <summary>
		/// Revision, location, check-out and lock codes follow from 11100, separate from the
		/// field-validation codes from 11002 to 11024.
		/// </summary>
		EC_Doc_RevisionNotExist			= 11100,
		EC_Doc_RevisionAlreadyExist		= 11101,

		EC_Doc_NoPrimaryLocation		= 11102,
		EC_Doc_NotInDir					= 11103,
		EC_Doc_AlreadyInDir				= 11104,
		
		EC_Doc_CheckOutError			= 11105,
		EC_Doc_ACLNotSupport			= 11106,
		EC_Doc_FieldNotUnique			= 11107,
		EC_Doc_FailDelete				= 11108,

		EC_Doc_NoCheckOutInstance		= 11109,
		EC_Doc_AlreadyCheckIn			= 11110,
		EC_Doc_Duplicate_Enclosure_No	= 11111,
		EC_Doc_Locked					= 11112,
		EC_Doc_AlreadyCheckedOut		= 11113,
		EC_Doc_Archived					= 11114,
		EC_Doc_ServerCannotResolve		= 11115,

		/// <summary>
		/// This is the only 112xx document code.
		/// </summary>
		EC_RecentDoc_RetrieveErr		= 11200,

		//Exceptional:NO RIGHT:Doc
		EC_Doc_Copy_NoRight					= 1313,
		/// <summary>
		/// This is the same value as EC_Dir_MoveDoc_NoRight (1314).
		/// </summary>
		EC_Doc_Move_NoRight					= 1314,
		/// <summary>
		/// This is the same value as EC_Dir_DocVerRollback_NoRight (1315). It is also distinct from
		/// EC_Doc_Rollback_NoRight (11116) below, so the two names cannot be used interchangeably.
		/// </summary>
		EC_Doc_VersionRollback_NoRight		= 1315,
		/// <summary>
		/// The values 12203 to 12205 are shared with EC_Att_Create_NoRight, EC_Att_Update_NoRight
		/// and EC_Att_Delete_NoRight further down. Comparing against either name therefore matches
		/// the same code.
		/// </summary>
		EC_Doc_CreateAtt_NoRight			= 12203,
		EC_Doc_UpdateAtt_NoRight			= 12204,
		EC_Doc_DeleteAtt_NoRight			= 12205,
		/// <summary>
		/// The rollback codes 11116 to 11119 sit here in the file but numerically belong to the
		/// 11xxx document block.
		/// </summary>
		EC_Doc_Rollback_NoRight				= 11116,
		EC_Doc_Rollback_Denied				= 11117,
		EC_Doc_Rollback_SelectedVersionNotExist	= 11118,
		EC_Doc_Rollback_RollbackToLatest	= 11119,

		//Exceptional:ENTITY:Attachment		
		EC_Att_NotExist					= 12001,
		/// <summary>
		/// Attachment codes use 12001 and up for entity errors, 12101 and up for field errors, and
		/// 12201 and up for rights.
		/// </summary>
		EC_Att_FileMissing				= 12002,
		EC_Att_DocNotFind				= 12003,
		EC_Att_UnableCreateFulltext		= 12004,
		
		//Exceptional:ENTITY:Attachment:FIELD
		EC_Att_NameInvalidLetter		= 12101,
		EC_Att_NameInvalidLength		= 12102,
		EC_Att_DescriptionInvalidLetter	= 12103,
		EC_Att_DescriptionInvalidLength	= 12104,
		EC_Att_PageNotExist				= 12105,
		EC_Att_PageAlreadyExist		= 12106,
		EC_Att_PathMissing				= 12107,
		EC_Att_ACLNotSupport			= 12108,
		EC_Att_DocClassNotMatch			= 12109,
		EC_Att_FileToLarge 				= 12110,
		EC_Att_IndexFileNotText			= 12111,

		//Exceptional:NO RIGHT:Doc(Att)
		EC_Att_ACL_NoRight				= 12201,	// optional
		EC_Att_Browse_NoRight			= 12202,
		EC_Att_Create_NoRight			= 12203,
		EC_Att_Update_NoRight			= 12204,
		EC_Att_Delete_NoRight			= 12205,
		EC_Att_Download_NoRight			= 12206,
		EC_Att_Copy_NoRight				= 12207,
		EC_Att_Move_NoRight				= 12208,
        EC_Att_FileName_Duplication     = 12209,
        EC_Att_FileCRC_Mismatch         = 12210,
		EC_Att_FileCRC_Error			= 12211,

		//Exceptional:ENTITY:Lookup
		EC_Lookup_FieldVerify_Error = 13000,
		EC_Lookup_LoopbackNew_Error = 13001,
		EC_Lookup_LoopbackUpdate_Error = 13002,
        
		//Exceptional:Service:SearchEng
		EC_SearchEng_ConnErr			= 20001,
		EC_SearchEng_ConfigErr			= 20002,
		EC_SearchEng_TypeErr			= 20003,
		EC_SearchEng_StringErr			= 20004,
		EC_SearchEng_ReadConfigErr		= 20005,
		EC_SearchEng_OnlyNoiseWordErr	= 20006,
		EC_SearchEng_StopErr		    = 20007,
		EC_SearchEng_WildCardInMiddleOrBegin = 20008,
		EC_SearchEng_ExecutionTimeout   = 20009,
		
		//Exceptional:Service:Search
		EC_SearchEng_IncrIndexErr		= 21001,
		EC_SearchEng_TargetError		= 21002,
		EC_SearchEng_QueryTermSyntaxError	= 21003,
		EC_SearchEng_MissQueryTerm		= 21004,
		/// <summary>
		/// EC_SearchEng_ConnErr (20001) and this code (21005) are different values for similarly
		/// named conditions.
		/// </summary>
		EC_SearchEng_ConnectionErr		= 21005,
		EC_SearchEng_ScopeError                         = 21006,
		EC_SearchEng_DocClassError                         = 21007,
		EC_SearchEng_FieldError                         = 21008,
		EC_SearchEng_FilterError                         = 21009,
		EC_SearchEng_UserError                         = 21010,
		EC_SearchEng_DataTypeError                     = 21011,
		EC_SearchEng_CriteriaError                     = 21012,
		
		//Exceptional:ACL:Sys
		EC_Sys_ACL_PublishGroupListErr	= 22001,
		EC_Sys_ACL_InternalErr			= 22002,
		
		// Email Exception
        EC_Email_EmailAlreadyExist   = 23001,	// Email already exists        
        EC_Email_CouldNotSendEmail   = 23002,	// Email could not send	
		EC_Email_CouldNotDeliverEmail= 23003,	// Email could not deliver	
		EC_Email_InvalidAccountInfo  = 23004,	// Email Account Info Invalid
		EC_Email_CouldNotSave		 = 23005,	// Email Could Not Save
		
		/// <summary>
		/// The 24xxx system codes skip 24002.
		/// </summary>
		EC_Sys_InvalidSession			= 24001,
		EC_Sys_InvalidSearchEngineKey	= 24003,
        EC_Sys_RegisterUserExceed       = 24004,
		/// <summary>
		/// 24005 signals an expired licence.
		/// </summary>
		EC_Sys_ApplicationExpired        = 24005,	//System Exception: System license Expired
		
		//Exceptional:ACL:Session
		EC_Session_Timeout				= 25001,
		EC_Session_LoginIncorrect_UserNotfound	= 25002,
		EC_Session_LoginIncorrect_PasswordIncorrect		= 25003,
		EC_Session_ExceedLoginQuota      = 25004,
		EC_Session_AdminAccessDenied		= 25005,
				
		//Eexceptional: EXTERNAL:
		EC_Inso_FileConvertErr			= 26001,
		EC_Inso_InvalidSrc				= 26002,
		EC_Inso_NotSupported			= 26003,
		EC_Inso_InvalidDest				= 26004,
		
		//Exceptional:ENTITY:Log
		EC_Log_FileNotExist				= 27001,
		EC_Log_ACL_NoRight				= 27002,	
		EC_Log_Browse_NoRight			= 27003,	
		EC_Log_Create_NoRight			= 27004,	
		EC_Log_Delete_NoRight			= 27005,	
		EC_Log_Download_NoRight			= 27006,	

		/// <summary>
		/// These 28xxx codes have no heading and concern file segment and size checks.
		/// </summary>
		EC_DocKeeper_FileSigmentNotMatch	 = 28001,
		EC_DocKeeper_FileSizeNotMatch    = 28002,
		EC_DocKeeper_FieldFailedToSave    = 28003,
		
		// Either GB2312 or UTF-8
		EC_Sys_IllegalCharset              = 30000,  //Generic:Illegal charset
	
		// Scope
		EC_Scope_NotSupport                = 29001,  //Scope function is not supported
		EC_Scope_NameInvalidLetter         = 29002,  //Scope name contains invalid letter
		EC_Scope_NameInvalidLength         = 29003,  //Scope name length is invalid
		EC_Scope_DescriptionInvalidLetter  = 29004,  //Scope description contains invalid letter
		EC_Scope_DescriptionInvalidLength  = 29005,  //Scope description length is invalid
		EC_Scope_NameIsNotUnique           = 29006,  //Scope name is not unique
        EC_Scope_NotExist			       = 29007,	//Scope does not exist
        EC_Scope_Fail_Create_DClass        = 29008, //Failed to create doc class unique field in scope
        EC_Scope_Fail_Update_DClass        = 29009, //Failed to update doc class unique field in scope
        EC_Scope_Fail_Delete_DClass        = 29010, //Failed to delete doc class unique field in scope
        EC_Scope_Create_Denied		       = 29011, //Create scope is denied
        EC_Scope_Update_Denied		       = 29012, //Update scope is denied
        EC_Scope_Delete_Denied		       = 29013, //Delete scope is denied

		//Statistics Exception
        EC_Statistics_NotExist				= 31001,  //Statistics does not exist
		EC_Statistics_ACL_NoRight			= 31002,  //No right to do statistics on resource
		EC_Statistics_BrowseSysUsage_NoRight = 31003,  //No right to browse system usage statistics data
		EC_Statistics_BrowseDirStat_NoRight = 31004,  //No right to browse directory status statistics data
		EC_Statistics_BrowseDirUsage_NoRight = 31005,  //No right to browse directory usage statistics data
		EC_Statistics_BrowseDocTypeStat_NoRight = 31006,  //No right to browse doc type status statistics data
		EC_Statistics_BrowseDocTypeUsage_NoRight = 31007,  //No right to browse doc type usage statistics data
		EC_Statistics_BrowseDocUsage_NoRight = 31008,  //No right to browse document usage statistics data
		EC_Statistics_BrowseAttStat_NoRight = 31009,  //No right to browse Attachment status statistics data
		EC_Statistics_BrowseAttDStat_NoRight = 31010,  //No right to browse Attachment digest statistics data

		//Exceptional:ENTITY: SecretBlock:
		EC_SecretBlock_NotSupported			= 32000,	//Block function is not supported
		EC_SecretBlock_GetDocClassDenied	= 32001,	//No right to get block from doc class
		EC_SecretBlock_SetDocClassDenied	= 32002,	//No right to set block to doc class
		EC_SecretBlock_GetAttDenied			= 32003,	//No right to get block from attacment
		EC_SecretBlock_SetAttDenied			= 32004,	//No right to set block to attacment
		EC_SecretBlock_Invalid				= 32005,	//InValid secret block
		EC_SecretBlock_NotExist			    = 32006,	//Active Secret Block missing for document class
		EC_SecretBlock_Corrupted			= 32007,	//Document Contains no secret block , but these should have secret block
		EC_SecretBlock_FormatNotSupported	= 32008,	//Document Secret Block Format NOT SUPPORTED

		// DDA
		EC_DDARule_rule_name_exist = 70001,//DDA Rule Name Exist

		// Lock Document
		EC_DocLock_MissingJob              = 33000,//Lock Doc - Lock Job Is Missing
		EC_DocLock_MissingAgent            = 33001,//Lock Doc - Lock Agent Is Missing
		EC_DocLock_InvalidKey              = 33002,//Lock Doc - Document Lock Key Is Not Match
		EC_DocLock_MissingEntry            = 33003,//Lock Doc - Lock Entry Is Missing
		EC_DocLock_AlreadyLocked           = 33004,//Lock Doc - Document Is Already Locked
		EC_DocLock_HaveNotLocked           = 33005,//Lock Doc - Document Is Not Locked

		/// <summary>
		/// List rights use 34xxx, while list access denial uses 1190 to 1194.
		/// </summary>
		EC_List_ACL_NoRight				= 34001,	// optional
		EC_List_Read_NoRight			= 34002,
		EC_List_Create_NoRight			= 34003,
		EC_List_Update_NoRight			= 34004,
		EC_List_Delete_NoRight			= 34005,
		EC_List_AddValue_NoRight		= 34006,
		EC_List_DeleteValue_NoRight		= 34007,

		// Clipboard Exception
		EC_Clipboard_AddFail				= 40001,
		EC_Clipboard_UnknownObject			= 40002,
		EC_Clipboard_NoRight_CopyDir		= 40003,
		EC_Clipboard_NoRight_CutDir			= 40004,
		EC_Clipboard_NoRight_CopyDoc		= 40005,
		EC_Clipboard_NoRight_CutDoc			= 40006,
		EC_Clipboard_ClipboardEmpty			= 40007,
		EC_Clipboard_UnknownAction			= 40008,
		EC_Clipboard_NoRight_CopyAtt		= 40009,
		EC_Clipboard_NoRight_CutAtt			= 40010,
		EC_Clipboard_CopyAttFail			= 40011,
		EC_Clipboard_AttHasUniqueField		= 40012,
		EC_Clipboard_NoAttInClipboard		= 40013,
		EC_Clipboard_AddAttFail				= 40014,
		EC_Clipboard_NoSelectedName			= 40015,
		EC_Clipboard_SameNameFound			= 40016,
		EC_Clipboard_InvalidCharacter		= 40019,
		EC_Clipboard_DocAlreadyInDir		= 40020,
		EC_Clipboard_NoPasteSameDoc			= 40021,

		// Layout Exception
		EC_Layout_PagesIdentity				= 41000,

		// Search Exception
		EC_Search_SearchNameExist			= 42000,
		EC_Search_SearchCondition_NotExist  = 42001,
		EC_Search_SaveCommon_NotRight		= 42002,

		// Display profile
		EC_DisplayProfile_ProfileNameExist  = 43000,

		// Personal Profile Exception
		EC_PersonalSetting_NotBeginTran		= 43001,

		// Queue Manager Exception
		EC_QueueManager_Denied				= 44000,
		/// <summary>
		/// This is a six-digit value, unlike its neighbours 44000 and 44011.
		/// </summary>
		EC_QueueManager_NoRight_ClearQueue	= 440010,	// no right to clear queue
		EC_QueueManager_NoRight_ClearFailedTaskList	= 44011,	// no right to clear failed task list

		//Data Source
		EC_DataSource_Denied				= 45000,	//Denied to view/update/delete the data source
		EC_DataSource_NoExist				= 45001,	//Data source doesn't exist
		EC_DataSource_Invalid				= 45002,	//Data source info is invalid
		EC_DataSource_NameDuplicated		= 45003,	//Data source name has already existed
		EC_DataSource_NameEmpty				= 45004,	//Data source name is empty
		EC_DataSource_NameInvalidLength		= 45005,	//Data source name length is invalid
		EC_DataSource_NameInvalidLetter     = 45006,    //Data source name content is invalid
		EC_DataSource_ServerNameEmpty		= 45007,	//Data source server name is empty
		EC_DataSource_ServerNameInvalidLength = 45008,  //Data source server name length is invalid
		EC_DataSource_ServerNameInvalidLetter = 45009,  //Data source server name content is invalid
		EC_DataSource_DbNameEmpty			= 45010,	//Data source DB name is empty
		EC_DataSource_DbNameInvalidLength   = 45011,    //Data source DB name length is invalid
		EC_DataSource_DbNameInvalidLetter   = 45012,    //Data source DB name content is invalid
		EC_DataSource_UserNameEmpty			= 45013,	//Data source user name is empty
		EC_DataSource_UserNameInvalidLength = 45014,    //Data source user name length is invalid
		EC_DataSource_UserNameInvalidLetter = 45015,    //Data source user name content is invalid
		EC_DataSource_UserPasswordEmpty		= 45016,	//Data source user password is empty
		EC_DataSource_UserPasswordInvalidLength = 45017,//Data source user password length is invalid
		EC_DataSource_UserPasswordInvalidLetter = 45018,//Data source user password content is invalid
		EC_DataSource_IsBinding             = 45019,    //Data source is bound to doc class

		/// <summary>
		/// These seven-digit values include success outcomes ("SucceedTo..."), so not every member
		/// of this enum stands for a failure.
		/// </summary>
		EC_DataSource_FailToAdd				= 4703060,	//Cannot save the data source info
		/// <summary>
		/// This is a success outcome carried in the error enum. Code that treats any non-zero code
		/// as a failure would misread it.
		/// </summary>
		EC_DataSource_SucceedToAdd			= 4703061,	//Data source has been saved correctly
		EC_DataSource_FailToUpdate			= 4703062,	//Cannot update the data source info
		EC_DataSource_SucceedToUpdate		= 4703063,	//Update the data source successfully
		EC_DataSource_FailToDelete			= 4703064,	//Cannot delete the data source
		EC_DataSource_SucceedToDelete		= 4703065,	//Delete the data source successfully

		/// <summary>
		/// The 50000 to 50006 block is placed before the 46xxx task block in the file. Numeric
		/// order is not file order.
		/// </summary>
		EC_UNC_ConnectFail					= 50000, 
		EC_Sys_CopyFileFailed				= 50001,	//Copy file failed
		EC_Sys_MoveFileFailed				= 50002,	//Move file failed
		//Password Policy
		EC_Sys_PasswordSetSaveFailed		= 50003,	//Save password policy set failed
		EC_Sys_PasswordPolicySet_NotExist	= 50004,	//Password policy set does not exist
		EC_Sys_PasswordPolicySet_NoRight	= 50005,	//No right to set password policy
		/// <summary>
		/// This is a user password code placed in the 50xxx system block rather than the 3xxx user
		/// blocks.
		/// </summary>
		EC_User_Password_Same               = 50006,	//Don't allow the same password
		//Task
		EC_Task_InvalidRecord				= 46000,
		EC_Task_StartDateExpired			= 46001,
		EC_Task_StartDateNotEarlierThanDueDate = 46002,
		EC_Task_DueDateReminderEarlierThanStartDate = 46003,
		EC_Task_EnclosedDocumentNotExist	= 46004,
		EC_Task_DestinationFolderNotExist	= 46005,
		EC_Task_RelocateDocumentDenied		= 46006,
		EC_Task_DestinationFolderDeniedToCreate = 46007,
		EC_Task_KeepACLAfterComplete		= 46008,
		EC_Task_NoHandler					= 46009,
		EC_Task_SomeHandlerNotExist			= 46010,
		EC_Task_HandlerDelegationLoopBack	= 46011,
		EC_Task_DeniedToStartTask			= 46012,
		EC_Task_EnclosedDocumentCheckedOut	= 46013,
		EC_Task_EnclosedDocumentLocked		= 46014,
		EC_Task_FailToLockEnclosedDocument	= 46015,
		EC_Task_FailToGrantDocumentACLRight	= 46016,
		EC_Task_FailToSendStartReminderNotification	= 46017,
		EC_Task_FailToSendStartNotification	= 46018,
		EC_Task_FailToSendDueReminderNotification	= 46019,
		EC_Task_FailToSendCompleteNotification	= 46020,
		EC_Task_FailToSendErrorReportToOwner= 46021,
		EC_Task_CannotFindParentTask		= 46022,
		EC_Task_SenderNotExist				= 46023,
		EC_Task_NotExistCompletedTask		= 46024,
		EC_Task_ParentTaskIsEitherCompletedOrNotExist = 46025,
		EC_Task_TaskBatchRecordUpdateFail   = 46026,
		EC_Task_FailToUpdateTaskStatistic	= 46027,
		EC_Task_FailToCreateTaskEntry		= 46028,
		EC_Task_TaskNotExist				= 46029,
		EC_Task_ParentTaskEntryNotExist		= 46030,
		EC_Task_ReplyNotExist				= 46031,
		EC_Task_TaskEntryNotExist			= 46032,
		EC_Task_CannotPostReplyToNotInvolvedTask = 46033,
		EC_Task_CannotPostReply				= 46034,
		EC_Task_TaskEntryAlreadyCompleted   = 46035,
		EC_Task_TaskEntryAlreadyOverdue   = 46036,
		EC_Task_CannotLoginImpersonate		= 46037,
		EC_Task_OwnerDontHaveRightToRestoreDocumentACL = 46038,
		EC_Task_CannotRestoreDocumentACL	= 46039,
		EC_Task_FailToLoadStoredDocumentACL = 46040,
		EC_Task_DueDateMustEarlierThanParent= 46041,
		EC_Task_MustHaveDueDate				= 46042,
		EC_Task_TaskNotStarted				= 46043,
		EC_Task_NoRightToCancelStart		= 46044,
		EC_Task_TaskAlreadyStarted			= 46045,
		EC_Task_DueDateMustLaterThanChild   = 46046,
		EC_Task_CannotSubmitTaskBySender    = 46047,
		EC_Task_ExtendDueDateIsNotSupportForRepeatTask =46048,
		EC_Task_HandlerIsAlreadyInvolved    = 46049,
		EC_Task_TaskSubjectInvalid			= 46050,
		EC_Task_TaskDetailInvalid			= 46051,
		EC_Task_DueDateMustLaterThanToday	= 46052,
		EC_Task_DueDateReminderMustEarlierThanDueDate = 46053,
		EC_Task_OwnerHaveNoManageACL		= 46054,
		EC_Task_GroupUserHaveNoManageACL	= 46055,
		EC_Task_UserHaveNoManageACL			= 46056,
		EC_Task_RoleUserHaveNoManageACL		= 46057,
		EC_Task_NoCoownerHaveDocACLPrivilege = 46058,
		EC_Task_CoownerNotExists			= 46059,
		EC_Task_UserIsInTask				= 46060,
		EC_Task_ChildTaskNotCompleted		= 46061,
		/// <summary>
		/// This and the next code are for a task id or task entries id that is null or empty.
		/// </summary>
		EC_Task_TaskIDIsNullOrEmpty			= 46062,
		EC_Task_TaskEntriesIDIsNullOrEmpty	= 46063,

		//Flow template
		EC_FlowTemplateInfoIsNull_Add		= 47000,
		EC_FlowTemplateInfoIsNull_Update	= 47001,
		EC_FlowTemplateInfoIsNull_Delete	= 47002,
		EC_FlowTemplateInfoIsNull_AlreadyExist = 47003,
		EC_FlowTemplate_AddSteps			= 47004,
		EC_FlowTemplate_AddHandlers			= 47005,
		EC_FlowTemplate_AddProperties		= 47006,
		EC_FlowTemplate_AddCoowners			= 47007,

		//Role
		EC_Role_Add							= 48000,// Add Role
		EC_Role_Update						= 48001,// Update Role
		EC_Role_Delete						= 48002,// Delete Role
		EC_Role_AlreadyExist				= 48003,// Role Already Exist
		
		//Flow
		EC_Flow_Start						= 49000,//Start Flow
		EC_Flow_CanNotFindStep				= 49001,
		EC_Flow_DueDateLessStartDate		= 49002,
		EC_Flow_LostDocLockKey				= 49003,
		EC_Flow_CompleteFlow				= 49004,
		EC_Flow_DeleteCompletedFlow			= 49005,
		EC_Flow_NoEnclosedDocs				= 49006,
		EC_Flow_EffectiveDateEmpty			= 49007,
		EC_Flow_StartNextTask				= 49008,
		EC_Flow_DueMustLessEffectiveDate	= 49009,
		EC_Flow_NOACTIVECIRCULATION      	= 49010,
		EC_Flow_NOCIRCULATION      			= 49011,
    }
}
