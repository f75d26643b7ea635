using System;
using System.Linq;
using System.Text;

namespace braneTra.TokenManager
{
	/// <summary>
	/// Only TokenIdentity is written and restored, so any field added later is lost on a round trip
	/// unless both methods handle it.
	/// </summary>
	[Serializable]
	public class Token : System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Kept so callers can construct a Token without serialization data.
		/// </summary>
		public Token()
		{
		}

		/// <summary>
		/// Called by the formatter during deserialization; the "TokenIdentity" key must match the
		/// one written in GetObjectData, or the value cannot be read back.
		/// </summary>
		public Token(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
		{
			//Get the values from info and assign them to the appropriate properties
			this.TokenIdentity = (string)info.GetValue("TokenIdentity", typeof(string));
		}

		#region Properties
		private string _tokenidentity;
		public string TokenIdentity
		{
			get { return this._tokenidentity; }
			set { this._tokenidentity = value; }
		}
		#endregion

		#region Methods
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			//You can use any custom name for your name-value pair. But make sure you
			// read the values with the same name. For ex:- If you add value as info.AddValue("Author",_authorName);
			// then you should read that value as _authorName = info.GetString("Author");
			info.AddValue("TokenIdentity", this.TokenIdentity);
		}
		#endregion
	}
}
