/*
 * Keeps string values keyed by sId in a password-encrypted SQLite table, one CData row per key.
 * The constructor opens or creates the file in the documents folder and ensures the table exists.
 * SetData and SetDataN upsert by sId, DbQuery reads every row, and DeleteOne and DeleteAll remove
 * rows. Most SQLite errors come back as 0, false or an empty list instead of exceptions.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MySqliteCipher
{
    [Table("CData")]
    public class CData
	{
		[PrimaryKey, AutoIncrement, Column("ID")]
		public int ID { get; set; }

		public String sId { get; set; }
		public String str { get; set; }


	}

	public class CMySqlite
	{
		private readonly SQLiteConnection _encryptedDB;

		public CMySqlite(String name, String password)
		{
			String dbPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), name);

			try
			{
				// Any exception here is swallowed, leaving _encryptedDB null.
				_encryptedDB = new SQLiteConnection(new SQLiteConnectionString(dbPath, SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite, true, key: password));

				_encryptedDB.CreateTable<CData>();
			}
			catch (Exception)
			{

			}
		}

		// 关闭数据库
		public void Close()
		{
			this._encryptedDB.Close();
			this._encryptedDB.Dispose();
		}

		public Int32 SetData( CData newItem)
		{
			try
			{
				// Loads every row through DbQuery and matches sId in memory. The first match is
				// updated; otherwise the new item is inserted. The result is the number of rows
				// affected, or 0 on SQLiteException.
				var item = this.DbQuery().FirstOrDefault(i => i.sId == newItem.sId);
				if (item != null)
				{
					item.str = newItem.str;

					return this._encryptedDB.Update(item);
				}
				else
				{
					return this._encryptedDB.Insert(newItem);
				}
			}
			catch(SQLite.SQLiteException)
			{
				return 0;
			}
		}

		public Int32 SetDataN(String sId,String str)
		{
			CData data = new CData();
			data.sId = sId;
			data.str = str;

			Int32 n = this.SetData(data);
			// Retries at most twice more while no row was affected.
			if (n <= 0)
			{
				n = this.SetData(data);
			}

			if (n <= 0)
			{
				n = this.SetData(data);
			}
			return n;
		}
		//查询全部记录
		public System.Collections.Generic.List<CData> DbQuery()
		{
			String sqlstr = "select  *  from [CData] order by ID";
			try
			{
				return this._encryptedDB.Query<CData>(sqlstr);

			}
			catch (SQLiteException)
			{
				return new System.Collections.Generic.List<CData>();
			}
		}

		//删除全部
		public Int32 DeleteAll()
		{
			return this._encryptedDB.DeleteAll<CData>();
		}
		//删除 某项
		public bool DeleteOne(String sId)
		{
			String sqlstr = "delete from [CData] where sId=?";
			try
			{
				return this._encryptedDB.Execute(sqlstr, sId) > 0;

			}
			catch (SQLiteException)
			{
				return false;
			}

		}



	}

}
