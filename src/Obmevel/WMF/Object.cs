using System;

namespace Obmevel.WMF
{
    /// <summary>
    /// Объект метафайла
    /// </summary>
    class Object
    {
        /// <summary>
        /// Возвращает тип объекта
        /// </summary>
        public virtual ObjectType Type
        {
            get
            {
                return ObjectType.Default;
            }
        }
        /// <summary>
        /// Производит загрузку данных из метафайла
        /// </summary>
        /// <param name="reader">Устройство чтения данных метафайла</param>
        public virtual void Load(Reader reader)
        {

        }
    }
}
