using System;
using System.Runtime.Versioning;

namespace FENRERA.Data.BusinessObjects
{
	/// <summary>
	/// Base class for Business Objects
	/// </summary>
	/// <typeparam name="T">Class Name of the concrete type</typeparam>
	/// <typeparam name="K">Type of the primary key</typeparam>
	[Serializable]
    public abstract class BusinessObject<T, K>:BaseBusinessObject where T:BusinessObject<T, K>, new()
	{
		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		/// <returns></returns>
		public static T CreateNew()
		{
			T obj = new T();
			//Verify Validation on creation - lets them know at creation which ones are mandatory
			obj.ValidationRules.CheckRules();
			return obj;
		}

		/// <summary>
		/// Overriden Equals
		/// </summary>
		/// <param name="obj">Object to be compared</param>
		/// <returns>True if Primary keys match, else false</returns>
		public override bool Equals(object obj)
		{
			if (obj is T)
			{
				T other = (T)obj;
				// Equality depends only on the key, so two unsaved objects that share a default
				// key are equal; a null key throws here.
				return other.PrimaryKey.Equals(this.PrimaryKey);
			}
			return false;
		}
		/// <summary>
		/// Overriden Get Hash Code
		/// </summary>
		/// <returns>Hash Code based on primary key</returns>
		public override int GetHashCode()
		{
			// The hash code follows the key; changing the key of an object held in a hashed
			// collection will stop it from being found.
			return this.PrimaryKey.GetHashCode();
		}


		/// <summary>
		/// Primary Key of the Business Object
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		virtual public K PrimaryKey
		{
			get { return (K)GetPrimaryKey(); }
			set { SetPrimaryKey(value); }
		}

		/// <summary>
		/// Over ride To String
		/// </summary>
		/// <returns>Returns Type of an instance,additionally of an instance is primary key is key is set, returns like Customer:10</returns>
		public override string ToString()
		{
			return this.PrimaryKey == null ? this.GetType().Name : this.GetType().Name + ":" + this.PrimaryKey.ToString();
		}

		/// <summary>
		/// This method gets the instance matching with the primary.Leaving the Meat to the Concrete class
		/// to perform the get based on their primary key
		/// </summary>
		/// <param name="primaryKey">Primary key of the object</param>
		/// <returns>Matching object</returns>
		public static T Get(K primaryKey)
		{
			// Always returns the default value, null for reference types; subclasses must do the
			// lookup themselves.
			T obj = default(T);
			return obj;
		}
	}

	/// <summary>
	/// Convenience Class for objects that uses INT as primary key
	/// </summary>
	/// <typeparam name="T"></typeparam>
	[Serializable]
    public abstract class BusinessObject<T> : BusinessObject<T, int> where T : BusinessObject<T, int>, new()
	{

	}
}
