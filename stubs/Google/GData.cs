// Stand-in for Google's GData client library (Picasa Web Albums): the types and members
// TransferenciaArchivosController calls. The Picasa service cannot be reached (it was closed), so
// the sign-in (QueryClientLoginToken) fails with InvalidCredentialsException, which the callers
// take as "no valid Google user"; the other service calls fail with GDataRequestException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Google.GData.Extensions;

namespace Google.GData.Client
{
	public class GDataRequestException : Exception
	{
		public GDataRequestException(string message) : base(message) { }
	}

	public class InvalidCredentialsException : GDataRequestException
	{
		public InvalidCredentialsException(string message) : base(message) { }
	}

	public class AtomTextConstruct
	{
		public string Text { get; set; } = "";
	}

	public class AtomEntry
	{
		public AtomTextConstruct Title { get; } = new AtomTextConstruct();
		public AtomTextConstruct Summary { get; } = new AtomTextConstruct();
		public MediaGroup Media { get; } = new MediaGroup();
		/// <summary>
		/// Gphoto fields are held in this dictionary, read and written by the accessors below,
		/// rather than in the XML extension elements the library parses from the feed.
		/// </summary>
		internal readonly Dictionary<string, string> Extensions = new Dictionary<string, string>();

		public void Delete() { throw Service.Unreachable(); }
		public AtomEntry Update() { throw Service.Unreachable(); }
	}

	public class FeedQuery
	{
		public FeedQuery(string baseUri) { Uri = new Uri(baseUri); }
		public Uri Uri { get; private set; }
	}

	public class Service
	{
		private readonly string applicationName;

		public Service(string applicationName) { this.applicationName = applicationName; }

		internal static GDataRequestException Unreachable()
		{
			return new GDataRequestException("Picasa Web Albums is not reachable from this installation");
		}

		/// <summary>
		/// Both arguments are ignored here, unlike the library, whose Service keeps the credentials
		/// for its sign-in; in this stub the sign-in below always throws instead.
		/// </summary>
		public void setUserCredentials(string username, string password) { }

		public string QueryClientLoginToken()
		{
			throw new InvalidCredentialsException("Picasa Web Albums sign-in is not available (service closed)");
		}

		/// <summary>
		/// The token is dropped, while the library attaches it to later requests; here every
		/// request method throws anyway.
		/// </summary>
		public void SetAuthenticationToken(string token) { }
		public Stream Query(Uri queryUri) { throw Unreachable(); }
		public AtomEntry Get(string entryUri) { throw Unreachable(); }
		public AtomEntry Insert(Uri feedUri, Stream input, string contentType, string slugHeader) { throw Unreachable(); }
	}
}

namespace Google.GData.Extensions
{
	public class MediaContent
	{
		public Dictionary<string, object> Attributes { get; } = new Dictionary<string, object>();
	}

	public class MediaGroup
	{
		public MediaContent Content { get; set; } = new MediaContent();
	}
}

namespace Google.GData.Photos
{
	using Google.GData.Client;

	public class PicasaEntry : AtomEntry { }

	public class AlbumEntry : PicasaEntry { }

	public class PicasaFeed
	{
		public List<PicasaEntry> Entries { get; } = new List<PicasaEntry>();
	}

	public class PicasaQuery : FeedQuery
	{
		public PicasaQuery(string baseUri) : base(baseUri) { }

		public static string CreatePicasaUri(string userID)
		{
			return "http://picasaweb.google.com/data/feed/api/user/" + userID;
		}
	}

	public class AlbumQuery : PicasaQuery
	{
		public AlbumQuery(string baseUri) : base(baseUri) { }
	}

	public class PhotoQuery : PicasaQuery
	{
		public PhotoQuery(string baseUri) : base(baseUri) { }
	}

	public class PicasaService : Service
	{
		public PicasaService(string applicationName) : base(applicationName) { }

		public PicasaFeed Query(FeedQuery feedQuery) { throw Unreachable(); }
		public new Stream Query(Uri queryUri) { return base.Query(queryUri); }
		public TEntry Insert<TEntry>(Uri feedUri, TEntry entry) where TEntry : AtomEntry { throw Unreachable(); }
	}

	/// <summary>Reads and sets the gphoto fields of an album entry.</summary>
	public class AlbumAccessor
	{
		private readonly AtomEntry entry;
		public AlbumAccessor(AtomEntry entry) { this.entry = entry; }
		public string Id { get { return Get("id"); } set { entry.Extensions["id"] = value; } }
		public string Access { get { return Get("access"); } set { entry.Extensions["access"] = value; } }
		private string Get(string name) { string v; return entry.Extensions.TryGetValue(name, out v) ? v : null; }
	}

	/// <summary>Reads the gphoto fields of a photo entry.</summary>
	public class PhotoAccessor
	{
		private readonly AtomEntry entry;
		public PhotoAccessor(AtomEntry entry) { this.entry = entry; }
		public string Id { get { string v; return entry.Extensions.TryGetValue("id", out v) ? v : null; } }
		public string PhotoTitle { get { return entry.Title.Text; } }
		public string PhotoSummary { get { return entry.Summary.Text; } }
		public long Size { get { string v; return entry.Extensions.TryGetValue("size", out v) ? long.Parse(v) : 0; } }
	}
}
