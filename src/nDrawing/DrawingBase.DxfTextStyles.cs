using System.Collections.Generic;
namespace nDrawing
{
public partial class DrawingBase : DrawingFormats
    {
        #region DXF Save
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]void WriteTextStyleTable(
        ref int handle, out int[] styleHandles, List<string> DXFSave, bool addTableHeader)
        {
            DXFSave.Add("  0");
            DXFSave.Add("TABLE");
            DXFSave.Add("  2");
            DXFSave.Add("STYLE");
            // Для AutoCad 2004 и выше
            if (addTableHeader) // True, если необходимо добавить запись таблицы стилей с id = E
            {
                // Код описания записи
                DXFSave.Add("  5");
                DXFSave.Add("E");
                DXFSave.Add("330");
                DXFSave.Add("0");
                DXFSave.Add("100");
                DXFSave.Add("AcDbSymbolTable");
                DXFSave.Add(" 70");            // Максимальное количество записей
                DXFSave.Add("     1");
            }
            else
            {
                DXFSave.Add(" 70");            // Максимальное количество записей
                DXFSave.Add("     2");
            }
            
            handle = handle + 1;

            int TCount = this.TextStyles.Count;
            styleHandles = new int[TCount];
            
            // Записи дополнительных переменных типа стиля текста в DXF - файл
            for (int i = 0; i < TCount; i++)
            {
                // Код литеры
                DXFSave.Add("  0");
                DXFSave.Add("STYLE");
                DXFSave.Add("  5");
                // id
                styleHandles[i] = handle;
                DXFSave.Add(string.Format("{0:X}", handle));
                handle = handle + 1;
                DXFSave.Add("100");	
                DXFSave.Add("AcDbSymbolTableRecord");
                DXFSave.Add("100");
                DXFSave.Add("AcDbTextStyleTableRecord");

                // Имя стиля текста
                DXFSave.Add("  2");
                DXFSave.Add(this.TextStyles[i].Name);
                // Стандартные флаги
                DXFSave.Add(" 70");
                DXFSave.Add("     0");
                // Высота литеры
                DXFSave.Add(" 40");
                DXFSave.Add(DoubleToDxf(this.TextStyles[i].Height));
                // Ширина литеры
                DXFSave.Add(" 41");
                DXFSave.Add(DoubleToDxf(this.TextStyles[i].WidthFactor));
                // Vertical text generation
                DXFSave.Add(" 50");
                DXFSave.Add("0.0");
                // Backwards text generation and Upside left hand text generation
                DXFSave.Add(" 71");
                DXFSave.Add("     0");
                // Last height used
                DXFSave.Add(" 42");
                DXFSave.Add("0.2");
                // Font name
                DXFSave.Add("  3");
                DXFSave.Add(this.TextStyles[i].Font);
                // Конец стиля
            }
           

            DXFSave.Add("  0");
            DXFSave.Add("ENDTAB");
        }
        
        #endregion
    }
}
