namespace XstringsRapper {
    public static class Xjoin {
        public static string Join<T>(T[] array, string separator) {
            return string.Join(separator, array);
        }
    }
}
