#!/usr/bin/env bash
# Regenera el modelo de MileLioEntities (src/Model/EFModel.csdl|ssdl|msl) y el esquema db/01_schema.sql
# desde la compilación de 004_Entities (bin/Debug/MileLio.Entities.dll).
set -euo pipefail
cd "$(dirname "$0")/.."
mkdir -p obj/model
mcs -nologo -out:obj/model/GeneradorModelo.exe -r:System.Runtime.Serialization -r:System.Xml.Linq model/GeneradorModelo.cs
mono obj/model/GeneradorModelo.exe bin/Debug/MileLio.Entities.dll src src/Model db/01_schema.sql
