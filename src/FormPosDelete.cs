namespace KeyLoader
{
    public class FormPosDelete : FormKeyDelete
    {
        public FormPosDelete()
        {
            question = "Удалить POS ";
            Text = "Удаление POS";
        }
    }
}
