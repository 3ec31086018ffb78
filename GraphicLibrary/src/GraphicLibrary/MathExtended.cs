namespace GraphicLibrary
{
   public static class MathExtended
   {
      /// <summary>
      /// The deviation added to a tree value. The tree takes its variation from its fixed table, so
      /// no random part is added here: the deviation is the value given, and Dev(0) is 0.
      /// </summary>
      public static int Dev(int deviation)
      {
         return deviation;
      }
   }
}
