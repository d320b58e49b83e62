/*
 * Carries an image with its name, description, category text and format, holding both the full
 * picture and a thumbnail as raw bytes.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ImagenSelectionData : EntitySelectionData<Imagen>
    {
        public string Nombre { get; set; }

        public string Descripcion { get; set; }

        public string CategoriaStr { get; set; }

        public byte[] Img { get; set; }

        public byte[] Thumbnail { get; set; }

        public FormatoImagen Formato { get; set; }
    }
}
