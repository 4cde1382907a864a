using System;
using System.IO;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for IO.
	/// </summary>
	public class IO
	{
		public IO()
		{
		}

		public static bool ensurePathExist(string path){
			string _err="";
			// The error message is discarded; only the result is returned.
			return ensurePathExist(path, ref _err);
		}

		public static bool ensurePathExist(string path, ref string errMsg){
			errMsg="";
			// Ensure the path value has been exist.
			if(path == null){
				errMsg = "Invalid path when ensure path exist.";
				return false;
			}
			if(path.Length == 0){
				errMsg = "Invalid path when ensure path exist.";
				return false;
			}

			string _curPath = "";
			char[] __s = "\\".ToCharArray();
			// Only backslashes split the path, so forward-slash paths are treated as one segment.
			string[] _path = path.Split(__s);

			try{
				// 1. Check path valid or not.
				_curPath = _path[0];


				// A leading empty segment means a UNC path: "\\srv\share\a" splits to "", "",
				// "srv", "share", "a". The server is kept as the prefix and every later level is
				// created when missing, starting with the share.
				if(_curPath == ""){
					// network drive
					// get the initial value.
					_curPath = "\\\\"+_path[2];

					for(int i=3; i<_path.Length; i++){

						_curPath = _curPath + "\\" +_path[i];
						// 2. Check directory existed or not.
						if(!Directory.Exists(_curPath)){
							Directory.CreateDirectory(_curPath);
						}
					}
				}
				else{
					// local drive
					if(!Directory.Exists(_curPath)){
						Directory.CreateDirectory(_curPath);
					}
					for(int i=1; i<_path.Length; i++){
						_curPath = _curPath + "\\" +_path[i];
						// 2. Check directory existed or not.
						if(!Directory.Exists(_curPath)){
							Directory.CreateDirectory(_curPath);
						}
					}
				}

		
			}catch(System.Exception ex){
				errMsg = ex.Message;
				return false;
			}
			return true;
		}

		public static bool deleteDirectory(string path){
			string _err="";
			// The defaults delete one level, even when files are present.
			return deleteDirectory(path, 1, true, ref _err);
		}

		public static bool deleteDirectory(string path, long parent_dir, bool force, ref string errMsg){
			// delete directory
			errMsg="";

			long _tmp =0;
			bool _stop=false;

			string _curPath = path;

			try{
				// parent_dir is how many levels to delete, walking upward from path; zero or less
				// deletes nothing and returns true.
				while(_tmp < parent_dir && !_stop){
					// if next directory exist
					if(Directory.Exists(_curPath)){
						// get the parent directory
						if(!force){
							// if the folder is empty => delete
							if ( Directory.GetFileSystemEntries(_curPath).Length == 0 ){
								string _parentDir = Directory.GetParent(_curPath).FullName;
								Directory.Delete(_curPath, true);
								_tmp ++;
								_curPath = _parentDir;
							}
							else{
								_stop = true;
							}
						}
						else{
							string _parentDir = Directory.GetParent(_curPath).FullName;
							Directory.Delete(_curPath, true);
							_tmp ++;
							_curPath = _parentDir;
						}
					}
					else{
						// The walk stops at the first folder that is missing, and this still
						// returns true.
						_stop = true;
					}
				}
			}catch(System.Exception ex){
				errMsg = ex.Message;
				return false;
			}
			return true;
		}
	}
}
