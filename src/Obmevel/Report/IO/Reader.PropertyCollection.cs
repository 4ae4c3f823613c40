using Obmevel.Utils;

namespace Obmevel.Report.IO
{
	//============================================================================
	
	/// <summary>
	/// Читатель документа
	/// </summary>
	internal partial class Reader
	{
		//----------------------------------------------------------------------------
		
		/// <summary>
		/// Коллекция динамических параметров приложения
		/// </summary>
		private class PropertyCollection : System.Collections.Generic.Dictionary<string, object>
		{
			/// <summary>
			/// Получить значение
			/// </summary>
			public object GetValue(string key, object defaultValue)
			{ 
				if (ContainsKey(key)) return this[key];
				return defaultValue;
			}
			
			/// <summary>
			/// Получить строку
			/// </summary>
			public string GetValue(string key, string defaultValue)
			{ 
				return (string)GetValue(key, (object)defaultValue);
			}

			/// <summary>
			/// Получить целое
			/// </summary>
			public int GetValue(string key, int defaultValue)
			{ 
				return (int)GetValue(key, (object)defaultValue);
			}
			
			/// <summary>
			/// Получить действительное
			/// </summary>
			public float GetValue(string key, float defaultValue)
			{ 
				return (float)GetValue(key, (object)defaultValue);
			}

			/// <summary>
			/// Получить логическое
			/// </summary>
			public bool GetValue(string key, bool defaultValue)
			{ 
				return (bool)GetValue(key, (object)defaultValue);
			}
			
			/// <summary>
			/// Получить цвет
			/// </summary>
			public Graphics.Color GetValue(string key, Graphics.Color defaultValue)
			{ 
				return (Graphics.Color)GetValue(key, (object)defaultValue);
			}
			
			/// <summary>
			/// Записать значение
			/// </summary>
			public void SetValue(string key, object value)
			{ 
				if (ContainsKey(key)) this[key] = value; 
				else Add(key, value);
			}
			
			/// <summary>
			/// Записать строку
			/// </summary>
			public void SetValue(string key, string value)
			{ 
				SetValue(key, (object)value);
			}

			/// <summary>
			/// Записать целое
			/// </summary>
			public void SetValue(string key, int value)
			{ 
				SetValue(key, (object)value);
			}
			
			/// <summary>
			/// Записать действительное
			/// </summary>
			public void SetValue(string key, float value)
			{ 
				SetValue(key, (object)value);
			}

			/// <summary>
			/// Записать логическое
			/// </summary>
			public void SetValue(string key, bool value)
			{ 
				SetValue(key, (object)value);
			}
			
			/// <summary>
			/// Записать цвет
			/// </summary>
			public void SetValue(string key, Graphics.Color value)
			{ 
				SetValue(key, (object)value);
			}
		}
	}

	//============================================================================
}
