using System.Collections.Generic;
namespace Layout{internal class SpanLayout{private object resource1;private object resource2;private object resource3;private object resource4;private object resource5;private object resource6;internal object Text,marker;internal List<string>Lines;internal double OriginX;internal double OriginY;internal int Mode;internal double SpanX;internal double SpanY;
/// <summary>
/// Converts the origin into a span point for the given width and height: modes 1 to 4 measure from
/// the left or right and from the top or bottom, mode 6 centres only X, and any other mode centres
/// both. For example, mode 3 with width 200, height 100 and origin (10, 20) gives (190, 80).
/// </summary>
internal void UpdateSpan(double width,double height){switch(Mode){case 1:SpanX=OriginX;SpanY=height-OriginY;break;case 2:SpanX=OriginX;SpanY=OriginY;break;case 3:SpanX=width-OriginX;SpanY=height-OriginY;break;case 4:SpanX=width-OriginX;SpanY=OriginY;break;case 6:SpanX=width*0.5;SpanY=OriginY;break;default:SpanX=width*0.5;SpanY=height*0.5;break;}}
/// <summary>
/// The static constructor runs StartServices once, before any instance or static member is used.
/// </summary>
static SpanLayout(){StartServices();}internal static void InitializeRuntime(){StartupHost.Bootstrapper.Initialize();}internal static object LookupValue(int c){return ResourceProvider.StringTable.GetString(c);}internal static bool IsReady(){return true;}internal static bool IsDisabled(){return false;}internal static bool AreStringsEqual(object c,object d){return(string)c==(string)d;}
internal static void StartServices(){StaticInitializer.Bootstrapper.Initialize();}
/// <summary>
 /// 构造函数
 /// </summary>
 internal SpanLayout(string text, double originX, double originY, int mode)
 {
  // Runs before the lookups below, which read from the string table.
  InitializeRuntime();
  resource1 = LookupValue(65644);
  resource2 = LookupValue(65696);
  resource3 = LookupValue(65748);
  resource4 = LookupValue(65800);
  resource5 = LookupValue(65852);
  resource6 = LookupValue(65904);
  Text = string.Empty;
        marker = string.Empty;
  // 绘制起始位置类型（居中、左、右、上、下）
  Mode = 1;
  Text = text;
  // Lines is derived from Text, so Text must be set first.
  Lines = Formatting2.NumberFormatter.CXPRGykxLRn(Text);
  OriginX = originX;
  OriginY = originY;
  // 绘制起始位置类型（居中、左、右、上、下）
  Mode = mode;
 }
}}
