/*
 * Keeps a project's images (page screenshots, image thumbnails and images imported into
 * annotations) as files in a cache folder, listed by key with a group and name. A zipped project
 * holds them beside project.xml with a manifest.xml that lists them; opening it extracts them all
 * at once into "<project>.imagecache", since the zip is closed right after. A new project keeps
 * them in a temporary folder until it is saved. Close removes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Ionic.Zip;

namespace Jaltetor.TechWriter.Common
{
	public class ImageCache
	{
		private string mFolder;
		private Dictionary<string, ImageFile> mImages = new Dictionary<string, ImageFile>();
		private bool mNeedsUpgraded;

		public ImageCache()
		{
		}

		public ImageCache( string folder, ZipFile projectZip )
		{
			mFolder = folder;
			if( projectZip == null || projectZip.Count < 2 )
			{
				return;
			}

			if( Directory.Exists( mFolder ) )
			{
				Directory.Delete( mFolder, true );
			}
			Directory.CreateDirectory( mFolder );

			ZipEntry manifestEntry = projectZip["manifest.xml"];
			if( manifestEntry != null )
			{
				using( Stream stream = manifestEntry.OpenReader() )
				{
					foreach( ImageFile image in Manifest.Deserialize( stream ).Images )
					{
						mImages.Add( image.Key, image );
					}
				}
			}
			else
			{
				// Earlier projects held the images without a manifest, named by their keys.
				mNeedsUpgraded = true;
			}

			foreach( ZipEntry entry in projectZip )
			{
				if( entry.FileName == "project.xml" || entry.FileName == "manifest.xml" )
				{
					continue;
				}
				entry.Extract( mFolder, ExtractExistingFileAction.OverwriteSilently );
				if( manifestEntry == null )
				{
					mImages.Add( entry.FileName, new ImageFile( entry.FileName, null, entry.FileName, entry.FileName ) );
				}
			}
		}

		public int ImageCount
		{
			get { return mImages.Count; }
		}

		/// <summary>
		/// True when the images came from a project saved before the cache had a manifest.
		/// </summary>
		public bool NeedsUpgraded
		{
			get { return mNeedsUpgraded; }
		}

		/// <summary>
		/// Stores the bitmap as a new file of the given extension (".png", ".gif", ".jpg" ...) and
		/// returns its key.
		/// </summary>
		public string PutImage( Bitmap image, string name, string group, string ext )
		{
			if( mFolder == null )
			{
				mFolder = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
			}
			Directory.CreateDirectory( mFolder );

			string id = Guid.NewGuid().ToString( "N" ) + ext;
			image.Save( Path.Combine( mFolder, id ), GetImageFormat( ext ) );
			mImages.Add( id, new ImageFile( id, group, name, id ) );
			return id;
		}

		public void RemoveImages( string group )
		{
			foreach( string key in GetAllImageKeys() )
			{
				ImageFile image = mImages[key];
				if( image.Group == group )
				{
					File.Delete( Path.Combine( mFolder, image.Id ) );
					mImages.Remove( key );
				}
			}
		}

		/// <summary>
		/// Reads the image into memory, so the file stays free.
		/// </summary>
		public Bitmap GetImage( string key )
		{
			return new Bitmap( new MemoryStream( File.ReadAllBytes( GetImagePath( key ) ) ) );
		}

		public ImageFile GetImageFile( string key )
		{
			return mImages[key];
		}

		public string GetImagePath( string key )
		{
			return Path.Combine( mFolder, mImages[key].Id );
		}

		public string[] GetAllImageKeys()
		{
			string[] keys = new string[mImages.Count];
			mImages.Keys.CopyTo( keys, 0 );
			return keys;
		}

		public void RenameImage( string key, string name, string group )
		{
			ImageFile image = mImages[key];
			image.Name = name;
			image.Group = group;
		}

		/// <summary>
		/// Lists an image of an earlier project under its new key and group.
		/// </summary>
		public void UpgradeImage( string oldKey, string newKey, string group )
		{
			ImageFile image;
			if( !mImages.TryGetValue( oldKey, out image ) )
			{
				return;
			}
			mImages.Remove( oldKey );
			image.Key = newKey;
			image.Name = Path.GetFileNameWithoutExtension( newKey );
			image.Group = group;
			mImages[newKey] = image;
		}

		public void Save( Manifest manifest )
		{
			manifest.Images.AddRange( mImages.Values );
		}

		public void Save( ZipFile projectZip )
		{
			foreach( ImageFile image in mImages.Values )
			{
				projectZip.AddFile( Path.Combine( mFolder, image.Id ), string.Empty );
			}
		}

		public void Close()
		{
			if( mFolder != null && Directory.Exists( mFolder ) )
			{
				Directory.Delete( mFolder, true );
			}
		}

		private static ImageFormat GetImageFormat( string ext )
		{
			switch( ext.ToLower() )
			{
				case ".gif": return ImageFormat.Gif;
				case ".jpg":
				case ".jpeg": return ImageFormat.Jpeg;
				case ".bmp": return ImageFormat.Bmp;
				default: return ImageFormat.Png;
			}
		}
	}
}
