/*
 * Pairs a searchable field name with its Type. ToString yields the name, and two values are equal
 * only when both the name (ordinal string comparison) and the Type match.
 */
using System;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Models {
	public struct SearchFieldData {
		private string fieldName;
		private Type dataType;

		public SearchFieldData(string fieldName, Type dataType) {
			this.fieldName = fieldName;
			this.dataType = dataType;
		}

		public string FieldName {
			get {
				return fieldName;
			}
			set {
				if (fieldName != value) {
					fieldName = value;
				}
			}
		}

		public Type DataType {
			get {
				return dataType;
			}
			set {
				if (dataType != value) {
					dataType = value;
				}
			}
		}

		public override string ToString() {
			return FieldName;
		}

		/// <summary>
		/// Any object that is not a boxed SearchFieldData, null included, compares unequal.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj is SearchFieldData) {
				if (((SearchFieldData)obj).FieldName == fieldName) {
					return ((SearchFieldData)obj).DataType == dataType;
				}
				else
					return false;
			}
			else
				return false;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
