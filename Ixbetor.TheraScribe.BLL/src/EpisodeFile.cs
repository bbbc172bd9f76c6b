/*
 * Stores a file attached to an episode. The descriptive fields are saved through the
 * business-object mapping, while the file content sits in the FileObject column of the EpisodeFile
 * table and is read and written by separate SQL. StoreFile loads content from disk and writes it
 * at once. StoreBytes only stages content, which the next Insert or Update writes. RetrieveBytes
 * and RetrieveFile read the content back from the database on every call, and FileSize and
 * FileType build display text from the content length and the Windows registry.
 */
using System;
using System.Data.Common;
using System.IO;
using Microsoft.Win32;

using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;


namespace Ixbetor.TheraScribe.BLL
{
  [Serializable()]
  public class EpisodeFile : BusinessObject<EpisodeFile>
  {
    private int _episodeFileID;
    private string _description;
    private string _fileName;
    private string _fileExtension;
    /// <summary>
    /// Cached display text such as "4 KB"; FileSize fills it once and then returns it unchanged.
    /// </summary>
    [Column(false)]
    private string _fileSize;
    /// <summary>
    /// Content waiting to be written, set only by StoreFile or StoreBytes; it is never filled from
    /// the database, so FileSize falls back to a query while it is null.
    /// </summary>
    [Column(false)]
    private byte[] _fileBytes;

    public override object GetPrimaryKey()
    {
      return _episodeFileID;
    }

    public int EpisodeFileID
    {
      get { return _episodeFileID; }
    }

    public string Description
    {
      get { return _description; }
      set 
      {
        if (value != _description)
        {
          _description = value;
          this.PropertyHasChanged("Description");
        }
      }
    }

    public string FileName
    {
      get { return _fileName; }
      set 
      {
        if (value != _fileName)
        {
          _fileName = value;
          this.PropertyHasChanged("FileName");
        }
      }
    }

    public string FileExtension
    {
      get { return _fileExtension; }
      set 
      {
        if (value != _fileExtension)
        {
          _fileExtension = value;
          this.PropertyHasChanged("FileExtension");
        }
      }
    }

    public string FileSize
    {
      get
      {
        // A null or DBNull length leaves the cache empty, so the next read queries again.
        if (_fileSize == null)
        {
          object fileLengthObject = null;
          // In-memory bytes are checked before the database, so a size is available before the
          // content is saved; on a database type other than the two below, with no bytes, the
          // result stays null.
          if (_fileBytes != null)
          {
            fileLengthObject = _fileBytes.Length;
          }
          else if (Common.DatabaseType == DatabaseType.SqlServer)
          {
            fileLengthObject = Common.CurrentDataProvider.ExecuteScalar("SELECT DATALENGTH(FileObject) FROM EpisodeFile WHERE EpisodeFileID = " + _episodeFileID.ToString());
          }
          else if (Common.DatabaseType == DatabaseType.Access)
          {
            fileLengthObject = Common.CurrentDataProvider.ExecuteScalar("SELECT Len(FileObject) * 2 FROM EpisodeFile WHERE EpisodeFileID = " + _episodeFileID.ToString());
          }
          if (fileLengthObject != null && fileLengthObject != DBNull.Value)
          {
            // Integer division truncates: 5000 bytes gives 5000 / 1024 = 4, shown as "4 KB", and
            // anything under 1024 bytes shows "0 KB".
            _fileSize = ((int) fileLengthObject / 1024).ToString() + " KB";
          }
        }
        return _fileSize;
      }
    }

    public string FileType
    {
      get
      {
        // Two-step lookup: the default value of the extension key names a file-type key, and that
        // key's default value is the readable type name; a missing key or value at either step
        // gives null.
        RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey("." + _fileExtension);
        if (extensionKey != null)
        {
          object defaultObject = extensionKey.GetValue(null);
          if (defaultObject != null)
          {
            RegistryKey typeKey = Registry.ClassesRoot.OpenSubKey(defaultObject.ToString());
            if (typeKey != null)
            {
              object typeObject = typeKey.GetValue(null);
              if (typeObject != null)
              {
                return typeObject.ToString();
              }
            }
          }
        }
        return null;
      }
    }

    public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      // The base insert runs first so the row that SaveFileObject's UPDATE finds by EpisodeFileID
      // already exists.
      base.Insert(parentObject, propertyMap);
      if (_fileBytes != null)
      {
        SaveFileObject();
      }
    }

    public override void Update(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      // Content is rewritten only when bytes were staged; an update with no staged bytes leaves
      // FileObject as it is.
      base.Update(parentObject, propertyMap);
      if (_fileBytes != null)
      {
        SaveFileObject();
      }
    }

    /// <summary>
    /// Writes _fileBytes as a parameter into the row with the current ID; an UPDATE that matches no
    /// row changes nothing.
    /// </summary>
    private void SaveFileObject()
    {
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@FileObject", _fileBytes);
      Common.CurrentDataProvider.ExecuteCommand("UPDATE EpisodeFile SET FileObject = @FileObject WHERE EpisodeFileID = " + _episodeFileID.ToString(), parameters);
    }

    public void StoreFile(string fileName)
    {
      // Saves the grandparent object first so this record is in the database before its content is
      // written by ID.
      Parent.Parent.Save();
      // Reads the whole file into memory in one call before anything is written.
      FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
      byte[] bytes = new byte[stream.Length];
      stream.Read(bytes, 0, (int) stream.Length);
      stream.Close();

      _fileBytes = bytes;
      SaveFileObject();
    }

    public void StoreBytes(byte[] fileBytes)
    {
      // Only stages the bytes; nothing reaches the database until Insert or Update runs.
      _fileBytes = fileBytes;
    }

    public bool RetrieveFile(string fileName, bool writable)
    {
      byte[] bytes = RetrieveBytes();
      if (bytes == null)
      {
        // False means the column holds no content (DBNull), and the target path is left untouched.
        return false;
      }
      if (File.Exists(fileName))
      {
        // Clearing the attributes lets a read-only copy from an earlier call be deleted; CreateNew
        // below fails if the file still exists.
        File.SetAttributes(fileName, FileAttributes.Normal);
        File.Delete(fileName);
      }
      FileStream stream = new FileStream(fileName, FileMode.CreateNew);
      BinaryWriter writer = new BinaryWriter(stream);
      writer.Write(bytes);
      writer.Close();
      if (!writable)
      {
        // Read-only is set after the write, because the file must be writable while the bytes go
        // in.
        File.SetAttributes(fileName, FileAttributes.ReadOnly);
      }
      return true;
    }

    public byte[] RetrieveBytes()
    {
      object bytesObject = Common.CurrentDataProvider.ExecuteScalar("SELECT FileObject FROM EpisodeFile WHERE EpisodeFileID = " + _episodeFileID.ToString());
      // A NULL column arrives as DBNull and becomes null; each call queries the database again.
      if (bytesObject == DBNull.Value)
      {
        return null;
      }
      return (Byte[]) bytesObject;
    }

    protected override void AddBusinessRules()
    {
      // Length limits: Description 200, FileName 255, FileExtension 20 characters.
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 200));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FileName", 255));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FileExtension", 20));
    }
  }
}
